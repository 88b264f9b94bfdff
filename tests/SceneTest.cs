using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from the example's scene, with the static state that the tests read reset.
public abstract class SceneTest {

	protected SceneTest () {
		Scene.Clear ();
		PlayerPrefs.DeleteAll ();
		StatsController.EarthHP = 100f;
		Program.BuildScene ();
	}

	protected static StatsController Stats {
		get { return StatsController.Instance; }
	}

	protected static void Step (int seconds) {
		for (int i = 0; i < seconds; i++) {
			Scene.Step (1f);
		}
	}

	protected static bool Filled (int point) {
		return Program.Bar.PointBar [point].GetComponent<SkillPoint> ().filled_sprite.activeSelf;
	}

	protected static bool PlanetShown (int planet) {
		return LevelMenu.Instance.Planets [planet].activeSelf;
	}
}
