/*
 * Drives StatsController inside the example scene. Each test seeds PlayerPrefs after the base
 * constructor has cleared them and built the scene. The first Step(1) is where the saved values
 * reach the stats, the level menu and the missile bar. Later calls go straight to the controller
 * and read its static and instance members.
 */
using UnityEngine;
using Xunit;

public class StatsTests : SceneTest {

	[Fact]
	public void ProgressIsLoadedIntoTheLevelMenuAndSavedOnlyWhenBeaten () {
		PlayerPrefs.SetInt ("progress", 3);
		Step (1);
		// LevelMenu shows planet i only when i < progress, so a saved 3 shows planets 0 to 2.
		Assert.True (PlanetShown (2) && !PlanetShown (3));
		Stats.SetProgress (2);
		Assert.Equal (3, PlayerPrefs.GetInt ("progress"));
		Stats.SetProgress (5);
		Assert.Equal (5, PlayerPrefs.GetInt ("progress"));
		// SetProgress saves only a higher value: 5 replaces the saved 3, but 2 does not. The
		// loaded progress stays at 3.
		Assert.Equal (3, StatsController.progress);
	}

	[Fact]
	public void ProgressOfNoneOrZeroIsOneAndCheatIsTwentyFour () {
		Step (1);
		Assert.Equal (1, StatsController.progress);
		PlayerPrefs.SetInt ("progress", 0);
		Stats.LoadProgress ();
		// A missing key and a saved 0 both load as 1.
		Assert.Equal (1, StatsController.progress);
		Stats.makeCheat ();
		Stats.LoadProgress ();
		Assert.Equal (24, StatsController.progress);
	}

	[Fact]
	public void SavedGoldAndUpgradesAreLoadedAtStart () {
		PlayerPrefs.SetFloat ("Nano", 150f);
		PlayerPrefs.SetFloat ("AllGold", 400f);
		PlayerPrefs.SetInt ("Speed", 2);
		PlayerPrefs.SetInt ("Damage", 2);
		PlayerPrefs.SetInt ("Missile", 3);
		PlayerPrefs.SetInt ("Planet", 4);
		Step (1);
		// The 550 is the saved Nano 150 plus the saved AllGold 400.
		Assert.Equal (550f, Stats.Gold + Stats.AllGold);
		Assert.Equal (2, Stats.getSpeed ());
		Assert.Equal (18, Stats.Damage);
		Assert.Equal (200, StatsController.missilePower);
		// Missile level 3 fills points 0 to 2 of the bar.
		Assert.True (Filled (2) && !Filled (3));
		Assert.Equal (250f, StatsController.getPlanetMaxHP ());
	}

	[Fact]
	public void AllGoldIsReadOnlyBesideNanoAndLevelsOffTheTablesKeepTheirValues () {
		PlayerPrefs.SetFloat ("AllGold", 400f);
		PlayerPrefs.SetInt ("Damage", 6);
		PlayerPrefs.SetInt ("Missile", 5);
		PlayerPrefs.SetInt ("Planet", 5);
		Step (1);
		// With no saved Nano, the saved AllGold 400 is not loaded.
		Assert.Equal (0f, Stats.AllGold);
		Assert.Equal (35, Stats.Damage);
		Stats.setMissile (-1);
		Assert.Equal (1.5f, StatsController.BombDelay);
		Assert.Equal (300f, Stats.setPlanetUpgrade (6));
	}

	[Fact]
	public void ResetAllSavesAndBringsBackTheStartingState () {
		PlayerPrefs.SetInt ("progress", 4);
		PlayerPrefs.SetFloat ("Nano", 150f);
		PlayerPrefs.SetInt ("Damage", 1);
		PlayerPrefs.SetInt ("Missile", 4);
		Step (1);
		Stats.ResetAll ();
		Assert.Equal (1, PlayerPrefs.GetInt ("progress"));
		Assert.False (PlanetShown (1));
		Assert.Equal (0f, Stats.Gold);
		Assert.Equal (25, Stats.Damage);
		Assert.False (Filled (0));
	}

	[Fact]
	public void GoldIsAddedInPlayAndSpendingIsSaved () {
		Step (1);
		Stats.AddGold (50f);
		Assert.False (PlayerPrefs.HasKey ("Nano"));
		// AddGold alone saves nothing. SpendGold saves the balance, 50 − 20 = 30, as Nano, while
		// AllGold keeps the 50 earned.
		Stats.SpendGold (20f);
		Assert.Equal (30f, PlayerPrefs.GetFloat ("Nano"));
		Assert.Equal (50f, Stats.AllGold);
	}

	[Fact]
	public void EarthIsAttackedToCollapseHealedBelowItsMaxAndRefreshed () {
		Step (1);
		PlayerController.Instance.bonus_power = 1;
		StatsController.AttackEarth (30f);
		StatsController.HealEarth (5f);
		Assert.Equal (85f, StatsController.EarthHP);
		StatsController.AttackEarth (100f);
		// The health stops at 0 instead of going negative, and the Earth object is deactivated.
		Assert.Equal (0f, StatsController.EarthHP);
		Assert.False (EarthController.Instance.gameObject.activeSelf);
		BarController.Instance.PowerUps.Add (BonusType.PlanetHealth);
		Stats.setPlanetUpgrade (3);
		Stats.RefreshAll ();
		StatsController.HealEarth (5f);
		Assert.Equal (260f, StatsController.EarthHP);
	}

	[Fact]
	public void PlayerIsHealedDamagedDownToZeroAndRecharged () {
		Step (1);
		PlayerController.Instance.bonus_hp = 2;
		Stats.RefreshAll ();
		for (int i = 0; i < 6; i++) {
			Stats.DamagePlayer ();
		}
		Stats.HealPlayer ();
		Assert.Equal (1, StatsController.PlayerHP);
		StatsController.Charge = 3f;
		StatsController.Recharge ();
		Assert.Equal (10f, StatsController.Charge);
	}

	[Fact]
	public void RageLastsRageTimeAndThreeMoreWithBonusPower () {
		Step (1);
		PlayerController.Instance.bonus_power = 1;
		Stats.EnableRage ();
		Assert.Equal (1.5f, Oscilator.Instance.CirclesStartPower);
		Assert.Equal (Stats.RageColor, Generator.Instance.material.color);
		// EnableRage runs at second 1. Rage still holds at second 13 and is over by second 14,
		// when the power and the color are back.
		Step (12);
		Assert.True (StatsController.RageMode);
		Step (1);
		Assert.False (StatsController.RageMode);
		Assert.Equal (1f, Oscilator.Instance.CirclesStartPower);
		Assert.Equal (Generator.Instance.MatrixColor, Generator.Instance.material.color);
	}

	[Fact]
	public void RageRunsWithoutAnOscilator () {
		Step (1);
		// Instance is static, but the next test's BuildScene sets it again through Awake.
		Oscilator.Instance = null;
		Stats.EnableRage ();
		Assert.True (StatsController.RageMode);
		Step (10);
		Assert.False (StatsController.RageMode);
	}
}
