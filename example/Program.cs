// Does the engine's part for the scripts of src/: builds a scene, sets the fields that a scene sets,
// steps the clock a few seconds and prints what stands at the end.
using System;
using System.Linq;
using UnityEngine;
using Vectrosity;

/// <summary>
/// Keeps the scene's key scripts in static fields so that Main, and the tests through BuildScene,
/// can reach them after the scene is built.
/// </summary>
public static class Program {

	public static SkillBar Bar;
	public static Sound Sound;
	public static Text Text;
	public static TweenScript Tween;
	public static VectorObject Shape;
	/// <summary>
	/// Four xyz triples, the corners of a unit square in the z = 0 plane.
	/// </summary>
	public static float[] ShapePoints = { 0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0 };

	/// <summary>
	/// The new GameObject joins Scene.objects in its constructor, and AddComponent runs Awake at
	/// once, so each Instance field is set before Add returns.
	/// </summary>
	static T Add<T> (string name) where T : MonoBehaviour, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	public static void BuildScene () {
		Bar = Add<SkillBar> ("MissileBar");
		// These fields are assigned after Awake has run but before the first Scene.Step calls
		// Start.
		Bar.PointBar = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			SkillPoint point = Add<SkillPoint> ("Point" + i);
			point.filled_sprite = new GameObject ("Filled" + i);
			point.empty_sprite = new GameObject ("Empty" + i);
			point.image_bar = true;
			Bar.PointBar [i] = point.gameObject;
		}
		Add<Interface> ("Interface").MissileBar = Bar;
		LevelMenu menu = Add<LevelMenu> ("LevelMenu");
		menu.Planets = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			menu.Planets [i] = new GameObject ("Planet" + i);
		}
		Add<GameController> ("GameController");
		Add<BarController> ("BarController");
		Add<EarthController> ("Earth");
		Add<PlayerController> ("Player");
		Add<Oscilator> ("Oscilator");
		Generator generator = Add<Generator> ("Generator");
		// SetColor writes to this material, so it has to exist before anything changes the color.
		generator.material = new Material ();
		generator.MatrixColor = new Color (0f, 1f, 0f);
		Add<StatsController> ("StatsController").RageColor = new Color (1f, 0f, 0f);

		Sound = Add<Sound> ("Sound");
		Sound.time_destroy = 2;
		Text = Add<Text> ("Text");
		Text.time_destroy = 4;
		Tween = Add<TweenScript> ("Tween");
		Tween.Target = new Vector3 (4f, 2f, 0f);
		Tween.MoveTime = 2f;
		Tween.TweenType = iTween.EaseType.linear;
		Shape = Add<VectorObject> ("Shape");
		// BlockCopy counts bytes: 12 floats × 4 gives 48 bytes, which are read back as three
		// floats (12 bytes) per point.
		Shape.lineData = new TextAsset { bytes = new byte[ShapePoints.Length * 4] };
		Buffer.BlockCopy (ShapePoints, 0, Shape.lineData.bytes, 0, Shape.lineData.bytes.Length);
	}

	static void Main () {
		// A save from an earlier play.
		PlayerPrefs.SetInt ("progress", 3);
		PlayerPrefs.SetFloat ("Nano", 150f);
		PlayerPrefs.SetInt ("Missile", 2);
		BuildScene ();
		for (int i = 0; i < 3; i++) {
			Scene.Step (1f);
		}

		// A destroyed object leaves Scene.objects but keeps its activeSelf, so membership in the
		// list, not activeSelf, tells an active object from a gone one.
		foreach (MonoBehaviour script in new MonoBehaviour[] { Sound, Text, Tween, Shape }) {
			GameObject go = script.gameObject;
			Console.WriteLine (go.name + ": " + (Scene.objects.Contains (go) ? "active" : "gone") + " at " + go.transform.position);
		}
		Console.WriteLine ("Missile bar: " + string.Concat (Bar.PointBar.Select (p => p.GetComponent<SkillPoint> ().filled_sprite.activeSelf ? "#" : "-")));
		Console.WriteLine ("Planets shown: " + LevelMenu.Instance.Planets.Count (p => p.activeSelf) + ", gold " + StatsController.Instance.Gold);
		// The indexer throws KeyNotFoundException if no line was set up for the Shape object.
		VectorLine line = VectorManager.objectLines [Shape.gameObject];
		Console.WriteLine ("Line drawn " + line.drawn + ": " + string.Join (" ", line.points3));
	}
}
