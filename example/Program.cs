// Does the engine's part for the game's scripts: builds the scene that spawnDanger expects, then
// calls Start, StartGame as the start button does, and Update once a frame, as Unity would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// Lays a new scene: a Canvas with five Texts, the pause panel with its Animator, and the
	/// spawner with its prefabs, which plain named objects stand in for, and its spawn box.
	public static spawnDanger BuildScene ()
	{
		GameObject.scene.Clear ();
		GameObject canvas = new GameObject ("Canvas");
		for (int i = 1; i <= 5; i++) {
			GameObject text = new GameObject ("Text" + i);
			text.AddComponent<Text> ();
			text.transform.SetParent (canvas.transform);
		}
		GameObject panel = new GameObject ("PauseMenuPanel");
		panel.AddComponent<Animator> ();

		spawnDanger spawner = new GameObject ("Spawner").AddComponent<spawnDanger> ();
		spawner.pauseMenuPanel = panel;
		spawner.spawnPrefab = new GameObject ("Hazard1");
		spawner.spawnPrefab2 = new GameObject ("Hazard2");
		spawner.spawnPrefab3 = new GameObject ("Hazard3");
		spawner.spawnPrefabPlane1 = new GameObject ("Plane1");
		spawner.spawnPrefabPlane2 = new GameObject ("Plane2");
		spawner.xMin = -90;
		spawner.xMax = 85;
		spawner.yMin = -20;
		spawner.yMax = 20;
		spawner.zMin = 300;
		spawner.zMax = 500;
		return spawner;
	}

	/// Runs one frame of 1/60 s and gives back the objects it spawned.
	public static GameObject[] Frame (spawnDanger spawner)
	{
		int before = GameObject.scene.Count;
		Time.deltaTime = 1 / 60f;
		spawner.gameObject.SendMessage ("Update");
		return GameObject.scene.Skip (before).ToArray ();
	}

	/// Arguments: the number of frames to run, then the best score to save beforehand, if any.
	public static void Main (string[] args)
	{
		int frames = int.Parse (args [0]);
		if (args.Length > 1)
			PlayerPrefs.SetInt ("highscore", int.Parse (args [1]));
		spawnDanger spawner = BuildScene ();
		spawner.gameObject.SendMessage ("Start");
		Console.WriteLine (GameObject.Find ("Canvas").GetComponentsInChildren<Text> () [4].text);
		spawner.StartGame ();
		Console.WriteLine ("Animator: " + spawner.pauseMenuPanel.GetComponent<Animator> ().stateName);
		for (int frame = 1; frame <= frames; frame++)
			foreach (GameObject hazard in Frame (spawner))
				Console.WriteLine (frame + " " + hazard.name + " " + hazard.transform.position);
	}
}
