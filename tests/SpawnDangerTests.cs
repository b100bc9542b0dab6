// Drives spawnDanger as the engine does, in the scene and frames that the example builds.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SpawnDangerTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so clearing the static PlayerPrefs here keeps a
	/// best score saved by one case from showing up in another.
	/// </summary>
	public SpawnDangerTests ()
	{
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// BuildScene empties GameObject.scene first, so each call starts with a fresh scene before
	/// Start is sent.
	/// </summary>
	static spawnDanger StartScene ()
	{
		spawnDanger spawner = Program.BuildScene ();
		spawner.gameObject.SendMessage ("Start");
		return spawner;
	}

	[Theory]
	[InlineData (null, "BEST SCORE: 0")]
	[InlineData (42, "BEST SCORE: 42")]
	public void StartShowsBestScoreInFifthTextAndHoldsAnimator (int? saved, string shown)
	{
		if (saved != null)
			PlayerPrefs.SetInt ("highscore", saved.Value);
		spawnDanger spawner = StartScene ();
		Assert.Equal (shown, GameObject.Find ("Text5").GetComponent<Text> ().text);
		Assert.False (spawner.pauseMenuPanel.GetComponent<Animator> ().enabled);
	}

	[Fact]
	public void StartGameClosesWindowAndPlaysStartAnimation ()
	{
		spawnDanger spawner = StartScene ();
		spawner.StartGame ();
		Animator anim = spawner.pauseMenuPanel.GetComponent<Animator> ();
		Assert.False (spawner.windowOpen);
		Assert.True (anim.enabled);
		Assert.Equal ("StartAnimation", anim.stateName);
	}

	[Fact]
	public void UpdateSpawnsSinglesThenPlanesThenWallsWithOneGap ()
	{
		spawnDanger s = StartScene ();
		// Before StartGame, 200 frames must spawn nothing.
		for (int frame = 0; frame < 200; frame++)
			Assert.Empty (Program.Frame (s));
		s.StartGame ();
		GameObject[][] frames = Enumerable.Range (0, 2600).Select (f => Program.Frame (s)).ToArray ();
		// Takes 1-based, inclusive frame numbers: Between(1, 95) slices indices 0 to 94, which are
		// frames 1 to 95.
		GameObject[] Between (int first, int last) => frames [(first - 1)..last].SelectMany (f => f).ToArray ();

		// Frames 96–109 and 791–859 fall outside every checked range, so what spawns there is not
		// asserted.
		Assert.Empty (Between (1, 95));
		GameObject[] singles = Between (110, 790);
		Assert.NotEmpty (singles);
		Assert.All (singles, o => {
			Assert.Contains (o.name, new[] { "Hazard1(Clone)", "Hazard2(Clone)", "Hazard3(Clone)" });
			Vector3 p = o.transform.position;
			Assert.InRange (p.x, s.xMin, s.xMax);
			Assert.InRange (p.y, s.yMin, s.yMax);
			Assert.InRange (p.z, s.zMin, s.zMax);
		});

		Assert.Empty (Between (805, 845));
		GameObject[] planes = Between (860, 1790);
		Assert.NotEmpty (planes);
		Assert.All (planes, o => {
			Assert.Contains (o.name, new[] { "Plane1(Clone)", "Plane2(Clone)" });
			Assert.InRange (o.transform.position.x, s.xMin, s.xMax);
			Assert.Equal (0, o.transform.position.y);
			Assert.Equal (600, o.transform.position.z);
		});

		// Indices 1859 to 2589 are frames 1860 to 2590; only frames that spawned something count
		// as a wall.
		GameObject[][] walls = frames [1859..2590].Where (f => f.Length > 0).ToArray ();
		Assert.NotEmpty (walls);
		Assert.All (walls, wall => {
			float[] lanes = wall.Select (o => o.transform.position.x).Distinct ().ToArray ();
			Assert.Equal (5, wall.Length);
			Assert.Equal (5, lanes.Length);
			// The six x values step by 35 from xMin to xMax. Five distinct lanes out of six means
			// exactly one lane is left open.
			Assert.Subset (new[] { -90f, -55f, -20f, 15f, 50f, 85f }.ToHashSet (), lanes.ToHashSet ());
		});
	}
}
