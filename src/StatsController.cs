/*
 * Keeps the game's stats: gold, planet and player health, weapon charge, rage mode and upgrade
 * levels, saving and loading them through PlayerPrefs. Static fields let other scripts read state
 * directly; the rest goes through Instance, set in Awake. Start reads progress, then the saved
 * upgrade levels, whose setters map each level 0 to 5 onto values such as damage, bomb delay or
 * maximum planet health. RefreshAll restores health and charge.
 */
using UnityEngine;

public class StatsController: MonoBehaviour {

	public static float Charge;
	public float Gold;
	public float AllGold;

	public float RageTime = 10;
	public bool Reset;
	public static bool RageMode = false;

	public float MagazineSize = 10;
	public float ShieldTime = 7;
	public int Damage = 35;
	
	public static StatsController Instance = null;




	void Awake () {
		// Set in Awake so it exists before Start, since Load calls the setters through it.
		Instance = this;
	}

	public static float EarthHP = 100;
	private static float EarthHPMax = 100;
	public static int PlayerHP = 3;



	public static float BombDelay = 5;
	public static float ShieldDelay = 15;
	public static float SlowMoDelay = 15;


	private int speed;
	private int weapon;
	private int laser_damage;
	public int missile;
	private int planetDefence;


	public static int missilePower = 100;
	public static int progress = 0;

	private bool cheat;
	 
	// Use this for initialization
	void Start () {
		LoadProgress ();
		Load ();
	}

	/// <summary>
	/// Progress falls back to 1 when the key is missing or holds 0, and is forced to 24 while cheat
	/// is set.
	/// </summary>
	public void LoadProgress()
	{
		if (PlayerPrefs.HasKey ("progress")) {
			progress = PlayerPrefs.GetInt ("progress");
			if (progress == 0) {
				progress = 1;
			}
		} else {
			progress = 1;
		}

		if (cheat) {
			progress = 24;
		}
	
		Debug.Log ("progress" + progress);
		if (LevelMenu.Instance != null) {
			LevelMenu.Instance.loadPlanets ();
		}
	}

	/// <summary>
	/// Only writes PlayerPrefs, and only when p is above progress, e.g. 5 over 3.
	/// </summary>
	public void SetProgress(int p)
	{
		
		if (p > progress) {
			PlayerPrefs.SetInt ("progress", p);
		}
	}

	public void ResetAll()
	{
		PlayerPrefs.SetInt ("progress", 1);
		PlayerPrefs.SetFloat ("Nano", 0);
		PlayerPrefs.SetInt ("Speed", 0);
		PlayerPrefs.SetInt ("Reload", 0);
		PlayerPrefs.SetInt ("Damage", 0);
		PlayerPrefs.SetInt ("Missile", 0);
		PlayerPrefs.SetInt ("Planet", 0);

		cheat = false;
		progress = 1;

		GameController.Instance.cleanComponents ();
	}

	/// <summary>
	/// Charge refills on every load; AllGold is read only when a Nano balance exists, and each
	/// setter runs only if its key exists.
	/// </summary>
	public void Load()
	{
		Charge = 10;
		if (PlayerPrefs.HasKey("Nano")) {

			Gold = PlayerPrefs.GetFloat("Nano");


			if (PlayerPrefs.HasKey ("AllGold")) {
				AllGold =  PlayerPrefs.GetFloat("AllGold");
			}
			
		}
		
		if (PlayerPrefs.HasKey("Speed")) {
			Instance.setSpeed(PlayerPrefs.GetInt("Speed"));
		}
		
		if (PlayerPrefs.HasKey("Reload")) {
			Instance.setWeapon(PlayerPrefs.GetInt("Reload"));
		}
		
		
		
		if (PlayerPrefs.HasKey("Damage")) {
			Instance.setDamage(PlayerPrefs.GetInt("Damage"));
		}
		
		if (PlayerPrefs.HasKey("Missile")) {
			// setMissile also updates Interface, so Interface.Instance must exist when this key is
			// saved.
			Instance.setMissile(PlayerPrefs.GetInt("Missile"));
		}
		
		if (PlayerPrefs.HasKey("Planet")) {
			Instance.setPlanetUpgrade(PlayerPrefs.GetInt("Planet"));
		}				

	}

	public int getSpeed() {
		return speed; 
	}

	public int getReloadSpeed() {
		return weapon;
	}

	public int getDamage() {
		return laser_damage;
	}
	
	public int getMissile() {
		return missile;
		
	}

	public int getPlanetDefence() {
		return planetDefence;
	}

	public static float getPlanetMaxHP()
	{
		return EarthHPMax;
	}

	public void setSpeed(int value) {
		speed = value;
	}
	
	public void setWeapon(int value) {
		weapon = value;
	}

	private float bonus_attack = 1f;
	private float bonusPlanetHP = 1.3f;

	/// <summary>
	/// Maximum planet health comes from the upgrade level via setPlanetUpgrade, times 1.3 with the
	/// PlanetHealth power-up, e.g. level 3 gives 200, or 260.
	/// </summary>
	public float calculatePlanetDefence() {
		bool addition = false;
		if (BarController.Instance != null && BarController.Instance.getPowerUp() != null && BarController.Instance.getPowerUp().Contains(BonusType.PlanetHealth))
		{
			addition = true;
		}

		if (addition) { 
			EarthHPMax = setPlanetUpgrade (planetDefence) * bonusPlanetHP;
		} else  {
			EarthHPMax = setPlanetUpgrade (planetDefence);
		}
		return EarthHPMax;
	}

	/// <summary>
	/// Levels outside 0 to 5 store the level but return the previous EarthHPMax unchanged.
	/// </summary>
	public float setPlanetUpgrade(int value) {
		planetDefence = value;
		switch (value) {
		case 0:
			EarthHPMax = 100f;
			break;
		case 1:
			EarthHPMax = 130f;
			break;
		case 2:
			EarthHPMax = 160f;
			break;
		case 3:
			EarthHPMax = 200f;
			break; 
		case 4:
			EarthHPMax = 250f;
			break;
		case 5:
			EarthHPMax = 300f;
			break;

		}

		return EarthHPMax;
	}

	public void setDamage(int value) {
		laser_damage = value;

		switch (value) {
		case 0:
			Damage = 25;
			break;
		case 1:
			Damage = 30;
			break;
		case 2:
			Damage = 18;
			break;
		case 3:
			Damage = 20;
			break;
		case 4:
			Damage = 15;
			break;
		case 5:
			Damage = 20;
			break;
			
		}

	}

	/// <summary>
	/// Higher levels shorten BombDelay and raise missilePower, e.g. level 2 gives 4 seconds and
	/// 150.
	/// </summary>
	public void setMissile(int value) {
		missile = value;
		switch (value) {
		case 0:
			BombDelay = 6f;
			missilePower = 100;
			break;	
		case 1:
			BombDelay = 5f;
			missilePower = 120;
			break;
		case 2:
			BombDelay = 4f;
			missilePower = 150;
			break;
		case 3:
			BombDelay = 3f;
			missilePower = 200;
			break;
		case 4:
			BombDelay = 2f;
			missilePower = 250;
			break;
		case 5:
			BombDelay = 1.5f;
			missilePower = 300;
			break;
		}

		Interface.Instance.setMissile(missile);
	}

	/// <summary>
	/// Health is clamped at 0, and FinalCollapse runs on every hit leaving it there.
	/// </summary>
	public static void AttackEarth(float damage)
	{
		EarthHP -= damage;
		if(EarthHP <= 0)
		{
			EarthHP = 0;
			EarthController.Instance.FinalCollapse();
		}
	}


	/// <summary>
	/// Rage lasts RageTime, plus 3 seconds when bonus_power is 1, e.g. 10 + 3 = 13, before
	/// DisableRage runs.
	/// </summary>
	public void EnableRage()
	{
		RageMode = true;
		float delay = 0f;
		if (PlayerController.Instance.bonus_power == 1) {
			delay = 3f;
		}
		if(Oscilator.Instance != null)
		{
			Oscilator.Instance.CirclesStartPower = 1.5f; 
			Generator.Instance.SetColor(RageColor);
		}
		Invoke("DisableRage",RageTime + delay);
	}

	public Color RageColor;

	private float tempWaveDeep;
	private Color tempColor;


	public void AddGold(float amount)
	{
		Gold += amount;
		AllGold += amount;
	}

	/// <summary>
	/// Spending is saved at once, while AddGold changes only the in-memory totals.
	/// </summary>
	public void SpendGold(float amount)
	{
		Gold -= amount;
		PlayerPrefs.SetFloat("Nano", Gold);
	}

	public void DisableRage()
	{

		RageMode = false;

		if(Oscilator.Instance != null)
		{
			Oscilator.Instance.CirclesStartPower = 1f;
			Generator.Instance.SetColor(Generator.Instance.GetMatrixColor());
		}
	}

	public void HealPlayer()
	{
		PlayerHP++;
	}

	public void DamagePlayer()
	{
		if(PlayerHP > 0)
		{
			PlayerHP--;
		}
	}

	/// <summary>
	/// Heals only while below the maximum, adding heal plus 10 per bonus_power, e.g. 5 + 1 * 10 =
	/// 15.
	/// </summary>
	public static void HealEarth(float heal)
	{
		if(EarthHP < getPlanetMaxHP())
		{
			Debug.Log("Heal Earth");
			EarthHP += heal + PlayerController.Instance.bonus_power*10;
		}
	}

	public static void Recharge()
	{
		Debug.Log("Recharge");
		Charge = 10;
	}



	public void RefreshAll()
	{

		PlayerHP = 3 + PlayerController.Instance.bonus_hp;
		EarthHP = calculatePlanetDefence();
		Charge = 10;

	}

	/// <summary>
	/// Keeps later LoadProgress calls at 24 until ResetAll clears the flag.
	/// </summary>
	public void makeCheat()
	{
		cheat = true;
		progress = 24;
	}
}
