/*
 * Steps the Scene clock through the example scene to check the skill bar's sprites, when Sound and
 * Text are removed, where the eased tween stands and the drawn packed line.
 */
using System.Linq;
using UnityEngine;
using Vectrosity;
using Xunit;

public class ScriptTests : SceneTest {

	[Fact]
	public void SkillBarFillsTheFirstPointsAndOnlyImageBarsSwapTheEmptySprite () {
		Program.Bar.PointBar [0].GetComponent<SkillPoint> ().image_bar = false;
		Program.Bar.setProgress (2);
		for (int i = 0; i < 5; i++) {
			Assert.Equal (i < 2, Filled (i));
			// Point 0 is filled but has no image_bar, so it keeps its empty sprite. Point 1 is
			// filled and hides its empty sprite, and points 2 to 4 stay empty.
			Assert.Equal (i != 1, Program.Bar.PointBar [i].GetComponent<SkillPoint> ().empty_sprite.activeSelf);
		}
	}

	[Fact]
	public void SoundIsHiddenAndDestroyedAfterTimeDestroy () {
		GameObject sound = Program.Sound.gameObject;
		Step (2);
		Assert.True (sound.activeSelf && Scene.objects.Contains (sound));
		Step (1);
		Assert.False (sound.activeSelf);
		Assert.DoesNotContain (sound, Scene.objects);
	}

	[Fact]
	public void TextIsDestroyedAfterTimeDestroy () {
		GameObject text = Program.Text.gameObject;
		Step (4);
		Assert.Contains (text, Scene.objects);
		Step (1);
		Assert.DoesNotContain (text, Scene.objects);
	}

	[Fact]
	public void TweenMovesToTargetWithItsEasing () {
		Program.Tween.TweenType = iTween.EaseType.easeInQuad;
		Step (2);
		// Half of the two-second MoveTime has passed by second 2. easeInQuad squares 0.5 to 0.25,
		// and a quarter of (4, 2, 0) is (1, 0.5, 0).
		Assert.Equal (new Vector3 (1f, 0.5f, 0f), Program.Tween.transform.position);
		Step (1);
		Assert.Equal (Program.Tween.Target, Program.Tween.transform.position);
	}

	[Fact]
	public void VectorObjectDrawsItsPackedPointsOnItsObject () {
		Step (1);
		VectorLine line = VectorManager.objectLines [Program.Shape.gameObject];
		Assert.True (line.drawn);
		Assert.Equal (Program.ShapePoints, line.points3.SelectMany (p => new[] { p.x, p.y, p.z }));
	}
}
