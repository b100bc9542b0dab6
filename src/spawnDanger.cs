/*
 * Spawns hazards in timed phases once StartGame clears windowOpen: Update advances a per-frame
 * counter and, by its range, calls Spawn, SpawnPlanes or SpawnHorizontal. All three share one
 * timer, timeElapsed and prevTime. They place objects by moving this object's own transform or by
 * filling the lane fields pos1 to pos6. Start shows the saved high score and keeps the pause
 * panel's animator off until StartGame runs it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class spawnDanger : MonoBehaviour
{
	public GameObject spawnPrefab;
	public GameObject spawnPrefab2;
	public GameObject spawnPrefab3;
	public GameObject spawnPrefabRotated;
	public GameObject spawnPrefabPlane1;
	public GameObject spawnPrefabPlane2;

	public GameObject obstaclePrefab;

	public float spawnSeconds;
	public float spawnSeconds2;
	public float xMin;
	public float xMax;
	public float yMin;
	public float yMax;
	public float zMin;
	public float zMax;
	/// <summary>
	/// totalTime grows by 0.1 per frame, not per second; timeElapsed adds Time.deltaTime only while
	/// a spawn method runs; prevTime is timeElapsed at the last spawn.
	/// </summary>
	private float totalTime;
	private float timeElapsed;
	private float prevTime;
	
	private bool isSpawnObstacle;

	Vector3 pos1;
	Vector3 pos2;
	Vector3 pos3;
	Vector3 pos4;
	Vector3 pos5;
	Vector3 pos6;

	/// GUI font
	private GUIStyle guiStyle;
	public Font font;
	public GameObject pauseMenuPanel;
	private Animator anim;
	
	public bool windowOpen = true;

	
	void Start () {
		anim = pauseMenuPanel.GetComponent<Animator> ();
		anim.enabled = false;


		int score = PlayerPrefs.GetInt ("highscore", 0);
		
		Text[] texts = GameObject.Find ("Canvas").GetComponentsInChildren<Text>();
		// Index 4 is the fifth Text under Canvas; with fewer than five Texts this line throws.
		texts [4].text = "BEST SCORE: " + score;	
	}
	
	// Update is called once per frame
	void Update () {
		// The ranges are in frame units: at 60 fps the first phase begins after about 100 frames.
		// Gaps such as 80 to 85 spawn nothing and leave timeElapsed unchanged.
		if (!windowOpen) {
			totalTime = totalTime + 0.1f;
			if (totalTime > 10 && totalTime <= 80) {
					Spawn (0.20f);		//EXTREME
			} else if (totalTime > 85 && totalTime <= 180) {
					SpawnPlanes (0.2f);	//EXTREME
			} else if (totalTime > 185 && totalTime <= 260) {
					SpawnHorizontal (1.25f);		//   NON EXTREME
			} else if (totalTime > 265 && totalTime <= 380) {
					Spawn (0.20f);	//EXTREME
			} else if (totalTime > 385 && totalTime <= 520) {
					SpawnPlanes (0.20f);	  //EXTREME
			} 
			else if (totalTime > 523) {
				Spawn (0.18f);	//EXTREME
			}
		}
	}

	void RandomLanePositions(float _xMin, float _xMax, float _yMin, float _yMax, float _zMin, float _zMax)
	{
		// Equal int bounds make each lane fixed: -90 to 85 in steps of 35.
		float lane1 = Random.Range (-90,-90);
		float lane2 = Random.Range (-55,-55);
		float lane3 = Random.Range (-20,-20);

		float lane4 = Random.Range (15,15);
		float lane5 = Random.Range (50,50);
		float lane6 = Random.Range (85,85);

		// All six lanes share one y and z, so they form a single row.
		float _y = Random.Range (_yMin, _yMax);
		float _z = Random.Range (_zMin, _zMax);

		 pos1 = new Vector3 (lane1, _y, _z);
		 pos2 = new Vector3 (lane2, _y, _z);
		 pos3 = new Vector3 (lane3, _y, _z);

		 pos4 = new Vector3 (lane4, _y, _z);
		 pos5 = new Vector3 (lane5, _y, _z);
		 pos6 = new Vector3 (lane6, _y, _z);
		
	}
	void RandomPosition(float _xMin, float _xMax, float _yMin, float _yMax, float _zMin, float _zMax)
	{
		float x = Random.Range(_xMin, _xMax);
		float y = Random.Range(_yMin, _yMax);
		float z = Random.Range(_zMin, _zMax);
		
		// Moves the spawner itself; callers instantiate at transform.position.
		transform.position = new Vector3(x, y, z);
	}

	void SpawnPlanes(float _spawnSeconds)
	{
		// The int Random.Range excludes 5, giving 1 to 4: 1 and 2 pick Plane1, 3 picks Plane2 and
		// 4 spawns nothing on that tick.
		int spawnIndex = Random.Range (1, 5);
			timeElapsed += Time.deltaTime;
			// Fires at most once per frame, so a 0.2 s interval at 60 fps spawns about every 13
			// frames.
			if (timeElapsed - prevTime > _spawnSeconds)
			{
					// Planes keep y at 0 and z at 600 and vary only in x.
					RandomPosition(xMin, xMax, 0, 0, 600, 600);
					if(spawnIndex == 1)
					{
						Instantiate(spawnPrefabPlane1, transform.position , transform.rotation);
					}
					else if(spawnIndex == 2)
					{
						Instantiate(spawnPrefabPlane1, transform.position, transform.rotation);
					}
					else if(spawnIndex == 3)
					{
						Instantiate(spawnPrefabPlane2, transform.position, transform.rotation);
					}
					isSpawnObstacle = !isSpawnObstacle;
					prevTime = timeElapsed;
				
			}
	}
	void SpawnHorizontal(float _spawnSeconds)
	{ 
			timeElapsed += Time.deltaTime;
			if (timeElapsed - prevTime > _spawnSeconds)
			{
					RandomLanePositions(xMin, xMax, yMin, yMax, zMin, zMax);

					ArrayList positions = new ArrayList();
					positions.Add(pos1);
					positions.Add(pos2);		
					positions.Add(pos3);
					positions.Add(pos4);		
					positions.Add(pos5);
					positions.Add(pos6);	
					// Removing one of the six lanes leaves a gap; for example, i = 2 drops pos3
					// and leaves -90, -55, 15, 50 and 85 for the five prefabs below.
					int i = Random.Range(0, 6);
					positions.RemoveAt (i);

						Instantiate(spawnPrefab, (Vector3) positions[0], transform.rotation);
						Instantiate(spawnPrefab2, (Vector3) positions[1], transform.rotation);
						Instantiate(spawnPrefab3, (Vector3) positions[2], transform.rotation);

						Instantiate(spawnPrefab, (Vector3) positions[3], transform.rotation);
						Instantiate(spawnPrefab3, (Vector3) positions[4], transform.rotation);
					isSpawnObstacle = !isSpawnObstacle;
					prevTime = timeElapsed;
			}
	}

	void Spawn(float _spawnSeconds)
	{
		// As in SpawnPlanes, a draw of 4 spawns nothing, so each prefab has a one-in-four chance.
		int spawnIndex = Random.Range (1, 5);
			timeElapsed += Time.deltaTime;
			if (timeElapsed - prevTime > _spawnSeconds)
			{
					RandomPosition(xMin, xMax, yMin, yMax, zMin, zMax);
					if(spawnIndex == 1)
					{
						Instantiate(spawnPrefab, transform.position, transform.rotation);
					}
					else if(spawnIndex == 2)
					{
						Instantiate(spawnPrefab2, transform.position, transform.rotation);
					}
					else if(spawnIndex == 3)
					{
						Instantiate(spawnPrefab3, transform.position, transform.rotation);
					}
					isSpawnObstacle = !isSpawnObstacle;
					prevTime = timeElapsed;
			}
	}
	
	public void StartGame()
	{
		// Clearing windowOpen lets Update start the phases; the animator, disabled in Start, plays
		// from here.
		windowOpen = false;
		anim.enabled = true;
		anim.Play ("StartAnimation");
	}

}
