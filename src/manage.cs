/*
 * Sets up one level of the scene from the saved LevelNumber. Awake picks the environment and
 * weather for the level's range, then enables that level's objects, instruction panel, vehicle or
 * character and camera, and moves helper objects to fixed local positions. Start runs afterwards,
 * removes two ad banners and hides the remote-control canvas. instremove is meant to run when the
 * instructions are dismissed: it hides every panel, restores normal time and shows the
 * remote-control canvas only for vehicle levels.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class manage : MonoBehaviour {


	/// <summary>
	/// Indexed by level number minus one; Awake reads entries 0 through 19, so the array needs at
	/// least twenty.
	/// </summary>
	public	GameObject[] levels;
	/// <summary>
	/// Panels are shared across levels, for example entry 0 serves levels 1, 7 and 14; Awake reads
	/// up to entry 7 and instremove clears entries 0 through 10, so at least eleven entries are
	/// needed.
	/// </summary>
	public	GameObject[] instructions;
	public GameObject tank;
	public	GameObject truck;
	public	GameObject armyman;
	public 	Canvas RemoteControlCanvas;
	public 	Canvas stick;
	/// <summary>
	/// Awake enables entries 0 to 3 together on levels 1, 7, 11, 13, 14 and 18.
	/// </summary>
	public GameObject[] PathDummies;
	public GameObject rcccam;
	public GameObject rcccam2;
	/// <summary>
	/// Awake moves these only on some levels; on the others they keep the position the scene gives
	/// them.
	/// </summary>
	public GameObject dummybefore,dummyaftwer;
	public GameObject tanksdummy;


	public GameObject ENV1;
	public GameObject ENV2;
	public GameObject ENV3;
	public GameObject rain1;
	public GameObject rain2;
	public GameObject rain3;
	public GameObject snow1;
	public GameObject snow2;
	public GameObject snow3;

	/// <summary>
	/// Start clears IsStarted and instremove sets timestart; nothing in this class reads either
	/// flag.
	/// </summary>
	public bool IsStarted,timestart;


	/// <summary>
	/// Start runs after Awake, so hiding RemoteControlCanvas here overrides any level setup; only
	/// instremove turns it back on.
	/// </summary>
	void Start(){

		// Removes the banners by name through the AdMob plugin's shared instance.
		Admob.Instance().removeNativeBanner("Native2"); 
		Admob.Instance().removeNativeBanner("Native3"); 

		RemoteControlCanvas.enabled = false;
		IsStarted = false;
	}



	/// <summary>
	/// GetInt returns 0 when the key is missing; 0, or any value above 20, matches none of the
	/// tests below and leaves every object as the scene has it.
	/// </summary>
	void Awake () {
		// The three range tests pick the environment: 1–6 the first, 7–12 the second with rain,
		// 13–20 the third with snow. For example, level 9 passes only the second test.
		if(PlayerPrefs.GetInt ("LevelNumber") > 0 && PlayerPrefs.GetInt ("LevelNumber") < 7){
			ENV1.SetActive(true);
			ENV2.SetActive(false);
			ENV3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("LevelNumber") > 6 && PlayerPrefs.GetInt ("LevelNumber") < 13){
			ENV1.SetActive(false);
			ENV2.SetActive(true);
			ENV3.SetActive(false);
			rain1.SetActive(true);
			rain2.SetActive(true);
			rain3.SetActive(true);
		}
		if(PlayerPrefs.GetInt ("LevelNumber") > 12 && PlayerPrefs.GetInt ("LevelNumber") < 21){
			ENV1.SetActive(false);
			ENV2.SetActive(false);
			ENV3.SetActive(true);
			snow1.SetActive(true);
			snow2.SetActive(true);
			snow3.SetActive(true);
		}



	
		// At most one level branch runs; level n enables levels[n - 1] and sets its objects with
		// local coordinates, so each position is relative to the object's parent.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			instructions[0].SetActive(true);
			truck.transform.localPosition = new Vector3(72.13f, 0.7f,2.07f);
			truck.transform.localEulerAngles = new Vector3(0,-90.7f,0);
			levels [0].SetActive (true);
			truck.SetActive (true);
			PathDummies[0].SetActive(true);
			PathDummies[1].SetActive(true);
			PathDummies[2].SetActive(true);
			PathDummies[3].SetActive(true);
			rcccam.SetActive(true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			// The truck is active here but rcccam is off, so instremove does not show the
			// remote-control canvas on this level (the same holds for level 8).
			instructions[1].SetActive(true);
			levels [1].SetActive (true);
			rcccam.SetActive(false);
			truck.SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			instructions[2].SetActive(true);
			levels [2].SetActive (true);
			// On the on-foot levels (3, 9 and 16) the armyman and the stick canvas are enabled
			// instead of a vehicle camera.
			armyman.SetActive(true);
			rcccam.SetActive(false);
			stick.enabled = true;
			RemoteControlCanvas.enabled = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			instructions[3].SetActive(true);
			// Only the level and its panel are shown; the vehicles and the armyman keep their
			// scene state.
			levels [3].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			instructions[4].SetActive(true);
			levels [4].SetActive (true);
			truck.SetActive (true);
			truck.transform.localPosition = new Vector3(72.13f, 0.7f,2.07f);
			truck.transform.localEulerAngles = new Vector3(0,-90.7f,0);
			rcccam.SetActive(true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			instructions[5].SetActive(true);
			levels [5].SetActive (true);
			// On the tank levels (6, 12, 19 and 20) the truck is switched off and rcccam2 is used
			// in place of rcccam.
			tank.SetActive (true);
			tank.transform.localPosition = new Vector3(72.13f, 0.22f,2.07f);
			tank.transform.localEulerAngles = new Vector3(0,-90.7f,0);
			rcccam2.SetActive(true);
			truck.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			// Reuses level 1's truck setup at another spot, and also moves dummybefore and
			// dummyaftwer.
			levels [6].SetActive (true);
			instructions[0].SetActive(true);
			truck.transform.localPosition = new Vector3(372.18f,0.7f, -9.57f);
			truck.transform.localEulerAngles = new Vector3(0,-90.7f,0);
			truck.SetActive (true);
			PathDummies[0].SetActive(true);
			PathDummies[1].SetActive(true);
			PathDummies[2].SetActive(true);
			PathDummies[3].SetActive(true);
			rcccam.SetActive(true);
			dummybefore.transform.localPosition = new Vector3(300f,0f, -15.3f);
			dummybefore.transform.localEulerAngles = new Vector3(0,0,0);
			dummyaftwer.transform.localPosition = new Vector3(189.9f,0.02f, -167.4f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,270.19f,0);
		}  else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			instructions[1].SetActive(true);
			levels [7].SetActive (true);
			rcccam.SetActive(false);
			truck.SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			instructions[2].SetActive(true);
			levels [8].SetActive (true);
			armyman.SetActive(true);
			armyman.transform.localPosition = new Vector3(448.69f,4.1f, 74.57f);
			armyman.transform.localEulerAngles = new Vector3(0,353.93f, 0);
			rcccam.SetActive(false);
			stick.enabled = true;
			RemoteControlCanvas.enabled = false;
			truck.SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			instructions[3].SetActive(true);
			levels [9].SetActive (true);
			// Moves the armyman without activating it, so it appears only if the scene already has
			// it active (level 17 is the same).
			armyman.transform.localPosition = new Vector3(448.3f,4.136f, 81.3f);
			armyman.transform.localEulerAngles = new Vector3(0,353.93f, 0);
		}else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			instructions[4].SetActive(true);
			levels [10].SetActive (true);
			truck.transform.localPosition = new Vector3(372.18f,0.7f, -9.57f);
			truck.transform.localEulerAngles = new Vector3(0,-90.7f,0);
			truck.SetActive (true);
			PathDummies[0].SetActive(true);
			PathDummies[1].SetActive(true);
			PathDummies[2].SetActive(true);
			PathDummies[3].SetActive(true);
			rcccam.SetActive(true);
			dummybefore.transform.localPosition = new Vector3(300f,0f, -15.3f);
			dummybefore.transform.localEulerAngles = new Vector3(0,0,0);
			dummyaftwer.transform.localPosition = new Vector3(190.3f,0.91f,-60.2f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,270.19f,0);
		}  else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			instructions[5].SetActive(true);
			levels [11].SetActive (true);
			truck.SetActive (false);
			tank.SetActive (true);
			tank.transform.localPosition = new Vector3(366.05f, 0.12f,-12.56f);
			tank.transform.localEulerAngles = new Vector3(0,-90.7f,0);
			rcccam2.SetActive(true);
			dummyaftwer.transform.localPosition = new Vector3(193.3f,0.91f, -142.3f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,279.19f,0);
			// tanksdummy is placed only on tank levels, at a different spot for each of 12, 19 and
			// 20.
			tanksdummy.transform.localPosition = new Vector3(298.49f,-0.11f, -12.59f);
			tanksdummy.transform.localEulerAngles = new Vector3(0,1.75f,0);
		}else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			instructions[6].SetActive(true);
			levels [12].SetActive (true);
			truck.SetActive (true);
			truck.transform.localPosition = new Vector3(357.61f,0.7f,735.03f);
			truck.transform.localEulerAngles = new Vector3(0,-177.05f,0);
			PathDummies[0].SetActive(true);
			PathDummies[1].SetActive(true);
			PathDummies[2].SetActive(true);
			PathDummies[3].SetActive(true);
			rcccam.SetActive(true);
			dummybefore.transform.localPosition = new Vector3(191.93f,0.09f,544.21f);
			dummybefore.transform.localEulerAngles = new Vector3(0,272.7f,0);
			dummyaftwer.transform.localPosition = new Vector3(167.8f,0.84f, 22.4f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,272.19f,0);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			instructions[0].SetActive(true);
			levels [13].SetActive (true);
			truck.SetActive (true);
			truck.transform.localPosition = new Vector3(365.66f,0.57f,224.06f);
			truck.transform.localEulerAngles = new Vector3(0,356.74f,0);
			PathDummies[0].SetActive(true);
			PathDummies[1].SetActive(true);
			PathDummies[2].SetActive(true);
			PathDummies[3].SetActive(true);
			rcccam.SetActive(true);
			dummybefore.transform.localPosition = new Vector3(489.68f,0.17f,130.68f);
			dummybefore.transform.localEulerAngles = new Vector3(0,89.5f,0);
			dummyaftwer.transform.localPosition = new Vector3(216.6f,-0.03f, 79f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,181.5f,0);
		}else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			instructions[1].SetActive(true);
			levels [14].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			levels [15].SetActive (true);
			instructions[2].SetActive(true);
			armyman.SetActive(true);
			rcccam.SetActive(false);
			stick.enabled = true;
			RemoteControlCanvas.enabled = false;
			armyman.transform.localPosition = new Vector3(293.84f,5.1f, 446.48f);
			armyman.transform.localEulerAngles = new Vector3(0,241.31f, 0);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
			instructions[3].SetActive(true);
			levels [16].SetActive (true);
			armyman.transform.localPosition = new Vector3(294.6f,4.1f, 429.3f);
			armyman.transform.localEulerAngles = new Vector3(0,241.31f, 0);
		}else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			levels [17].SetActive (true);
			instructions[4].SetActive(true);
			// The truck is placed and rcccam enabled, but the truck's active state is not set
			// here.
			truck.transform.localPosition = new Vector3(217.98f,0.62f,422.63f);
			truck.transform.localEulerAngles = new Vector3(0,258.39f,0);
			rcccam.SetActive(true);
			dummybefore.transform.localPosition = new Vector3(126f,-0.19f, 412.2f);
			dummybefore.transform.localEulerAngles = new Vector3(0,352.006f,0);
			dummyaftwer.transform.localPosition = new Vector3(-145.4f,0.94f, 342f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,356.76f,0);
			PathDummies[0].SetActive(true);
			PathDummies[1].SetActive(true);
			PathDummies[2].SetActive(true);
			PathDummies[3].SetActive(true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
			levels [18].SetActive (true);
			// Entry 7 is the highest instruction index that Awake touches.
			instructions[7].SetActive(true);
			truck.SetActive (false);
			tank.SetActive (true);
			tank.transform.localPosition = new Vector3(364.61f, 0.31f,746.82f);
			tank.transform.localEulerAngles = new Vector3(0,-177.05f,0);
			rcccam2.SetActive(true);
			dummyaftwer.transform.localPosition = new Vector3(175.7f,0.03f,-52f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,283.19f,0);
			tanksdummy.transform.localPosition = new Vector3(199.3f, -0.109f, 552.6f);
			tanksdummy.transform.localEulerAngles = new Vector3(0, 271.58f, 0);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			levels [19].SetActive (true);
			instructions[5].SetActive(true);
			truck.SetActive (false);
			tank.SetActive (true);
			tank.transform.localPosition = new Vector3(368.05f, 0.2f,220.2f);
			tank.transform.localEulerAngles = new Vector3(-1.04f,0.17f,0);
			rcccam2.SetActive(true);
			dummyaftwer.transform.localPosition = new Vector3(-213.1f,0f,354.7f);
			dummyaftwer.transform.localEulerAngles = new Vector3(0,12.8f,0);
			tanksdummy.transform.localPosition = new Vector3(485.92f, -0.11f, 136.9f);
			tanksdummy.transform.localEulerAngles = new Vector3(0, 85.51f, 0);
		}



	
	}
	void Update () {
	
	}



	/// <summary>
	/// Hides instruction panels 0 to 10, sets the time scale to 1 and sets timestart. The time and
	/// flag writes repeat on each pass but leave the same result as doing them once.
	/// </summary>
	public void instremove(){
		for (var i=0; i<=10; i++) { 
			instructions [i].SetActive (false);
			Time.timeScale = 1f;
			timestart = true;

			// True exactly for the levels whose Awake branch turns on rcccam or rcccam2 (1, 5, 7,
			// 11, 13, 14, 18 and 6, 12, 19, 20), so only these get the remote-control canvas.
			if (PlayerPrefs.GetInt ("LevelNumber") == 6 || PlayerPrefs.GetInt ("LevelNumber") == 12 || PlayerPrefs.GetInt ("LevelNumber") == 19 || PlayerPrefs.GetInt ("LevelNumber") == 20 || PlayerPrefs.GetInt ("LevelNumber") == 1 ||PlayerPrefs.GetInt ("LevelNumber") == 7 ||PlayerPrefs.GetInt ("LevelNumber") == 11 ||PlayerPrefs.GetInt ("LevelNumber") == 13 ||PlayerPrefs.GetInt ("LevelNumber") == 14 ||PlayerPrefs.GetInt ("LevelNumber") == 5 || PlayerPrefs.GetInt ("LevelNumber") == 18) {
				RemoteControlCanvas.enabled = true;
			} 
		}

	}
}
