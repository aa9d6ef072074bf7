/*
 * Runs one play session of a level-based driving game: it picks the owned car, sets up the current
 * level's scenery, path, hit allowance and cameras, and then reacts to the player's buttons. Level
 * state comes from the static ControllingLvls.LvlNumber and from PlayerPrefs, which also carry
 * coins, control choice, ad counters and analytics first-attempt markers between scenes. Update
 * polls the HitController for a crash or a finished level and polls the RewardWacthed pref for ad
 * results, which drives the fail, revive and complete panels. Time.timeScale is used as the pause
 * switch throughout, so most panels pause or resume it. UI buttons, triggers and other scripts
 * call the public methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SWS;
/// <summary>
/// Behaves differently in the scenes named Scene1, Scene2 and Scene3, so which inspector references
/// must be set depends on the scene it is placed in.
/// </summary>
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Static, so these flags outlive a scene reload; Start clears the two CarPassed flags and uses
	/// GameStartingNotFirstTime to detect the first Start since launch.
	/// </summary>
	static public bool  CarMovingBtnPressed,GameStartingNotFirstTime,CarPassed,CarPassed2;
	/// <summary>
	/// Set true by Start and Break and false by BtnPressing and SpeedBtnPressing; it is static so
	/// other scripts can read it.
	/// </summary>
	public static bool ApplyBreak;
	public Transform Cam,CameraFollower;
	public GameObject  Player, Loadingscreen;
	public GameObject[] Lvls,PickPoints,DropPoints,Rocks,RoadsEnviornment;
	public HitController hitController;
	public GameObject LevelFail,LevelFailGenerate,LevelComp,TapInfo,GamePause,NoRewardAd,Out_Of_Coins,ModeUnlockedMsg,Tutorial,PractiseTxt;
	bool LvlFailbool;
	/// <summary>
	/// Indexed by level number for fog and camera background, and Recheck_Collision also reads
	/// entries 12, 30, 31 and 60 as car tint colours.
	/// </summary>
	public	Color[] FogColors;
	public	PathManager[] WayPoints;
	public Animator[] Customer1, CustomerDrop, AnimationCharacters,ButtonAnimators;
	public	GameObject[] CarCams, TapBtns, LevelCars;
	/// <summary>
	/// Written only by Lvl; Start and the other methods go by ControllingLvls.LvlNumber instead.
	/// </summary>
	public	int lvlNumber = 100;
	public Transform InnerCar;
	public RapidInputDemo InputDemo;
	public ControllingPlaeyr PlayerController;
	public GameObject ShowTapBtn, ShowTapBtnRight, BtnPanels, RewardAdBackGround,RateUs, NoThanks, SaveCoinBtn, Dont_Press_Btn, LevelFailConversation, LevelFailCam;
	public GameObject ReleaseBtnCube, ReleaseBtnCube2, BreakSound, ControlOption, RocketBtn, BoosterBtn, BoosterImg, BlackImg, SpeedParticles;
	public AudioSource Carhit, Hornhit, CoinCollection;
	public int CoinsCollected, Hits;
	public Text CoinsCollectedText, TotalCoins, LevelCompleteTextPercentBar1, LevelCompleteTextPercentBar2, HitsNu, RocketNoText;
	public AdsCallerManager AdManager;
	bool Turn45bool, Turn90bool, Turn111bool, Turn0bool;
	bool LevelFailRewardAdBool;
	public WeaponLauncher weaponlaunch;
	bool BreakIsApplied;
	public GameObject[] HealthBar;
	public GameObject[] CompletionPercentBar;
	public GameObject[] Touch_Tap_Btns;
	public GameObject[] ControlSelected;
	public static int RegeneratingAdWatched;
	/// <summary>
	/// Completion fraction for Scene3; PercentHit adds 0.1 per call, so ten calls reach 1.0 and
	/// fill the bar.
	/// </summary>
	float AddPercent;
	/// <summary>
	/// RighttoleftDest and the controller's RightBool together form the lane state used by
	/// LaneChangerTap.
	/// </summary>
	public bool RighttoleftDest, RightArrowPressed, lefttArrowPressed;
	public bool Boosterbool;

	void Awake()
	{
		// The loop does not break, so if several cars have their "Car" pref set to 1 the one with
		// the highest index becomes Player; if none is set, the inspector value stays.
		for(int i = 0; i < LevelCars.Length; i++)
		{
			if (PlayerPrefs.GetInt ("Car" + i) == 1)
			{
				Player = LevelCars [i];

			}
		}

		Player.SetActive (true);

		if (SceneManager.GetActiveScene().name == "Scene1")
		{
			
			CameraFollower = GameObject.Find ("CameraFollower").transform;
			// In Scene1 the rocket launcher starts hidden and is shown only by ShowRocket.
			weaponlaunch = Player.GetComponentInChildren <WeaponLauncher> ();
			weaponlaunch.gameObject.SetActive (false);
		}


	}
	void Start () {

		// Clears the static pass flags left over from the previous scene so Update does not hide
		// the release cubes at once.
		CarPassed = false;
		CarPassed2 = false;
		BreakIsApplied = false;

		if (ControllingLvls.LvlNumber == 0)
		{
			if (SceneManager.GetActiveScene ().name == "Scene1") {
				PractiseTxt.SetActive (true);

			}
		}
		// The car starts braked until the first BtnPressing call.
		ApplyBreak = true;
	   AdManager = (AdsCallerManager)FindObjectOfType(typeof(AdsCallerManager));
	   AdManager.RequestBanner();
	   // Starts at 1, so CarCams[0] keeps its inspector camera while every other slot is replaced
	   // by the Player child with the same index.
	   for (int k=1; k < CarCams.Length;k++)
		{
			CarCams [k] = Player.transform.GetChild (k).gameObject;
		}


		hitController = Player.GetComponentInChildren<HitController> ();
	   InnerCar = hitController.transform;
	   InputDemo = Player.GetComponent <RapidInputDemo> ();
	   PlayerController = Player.GetComponent<ControllingPlaeyr> ();

		LvlFailbool = false;
		// Levels 30 and above open paused; BtnPressing or LaneChangerTap later set the time scale
		// back to 1.
		if (ControllingLvls.LvlNumber >= 30)
			Time.timeScale = 0f;
		
		else
		Time.timeScale = 1f;


		CarMovingBtnPressed = false;
		// Only the entry equal to the current level number is set up; if LvlNumber is not below
		// Lvls.Length, no level is activated.
		for (int i = 0; i < Lvls.Length; i++)
		{
			if (i == ControllingLvls.LvlNumber)
			{
				// Levels 0 to 58 get full setup including customers and pick/drop points; any
				// other index gets only scenery and path and uses CarCams[6].
				if (i >= 0 && i <= 58)
				{
					RenderSettings.fogColor = FogColors [i];
					Cam.GetComponent<Camera> ().backgroundColor = FogColors [i];

					Player.GetComponent<splineMove> ().SetPath (WayPoints [i]);
					hitController.Customer1 = Customer1 [i];
					hitController.CustomerDrop = CustomerDrop [i];
					hitController.CustomerDrop.gameObject.SetActive (false);
					hitController.PickPoints [0] = PickPoints [i];
					hitController.PickPoints [1] = DropPoints [i];

					Lvls [i].SetActive (true);
					Player.SetActive (true);


					if (SceneManager.GetActiveScene().name == "Scene1") {
						
						// Hits is the crash allowance shown in HitsNu; levels not listed in a
						// branch keep the inspector value.
						if (i == 1 || i == 0) {
							Hits = 3;
							HitsNu.text = Hits.ToString ();
						} else if (i == 2 || i == 3 || i == 4 || i == 5) {
							Hits = 2;
							HitsNu.text = Hits.ToString ();
						}

						if (i == 0) {
							Tutorial.SetActive (true);
						}



					} 
					else if (SceneManager.GetActiveScene().name == "Scene3") {

						if (i == 0 || i == 1 || i == 2) {
							Hits = 2;
							HitsNu.text = Hits.ToString ();
						} 
					}

					// Level 6 outside Scene3 starts on the alternate camera in slot 1.
					if(i == 6)
					{

					if (SceneManager.GetActiveScene ().name != "Scene3") {
						CarCams [0].SetActive (false);
						CarCams [1].SetActive (true);
					}

					}




					// The bands below are checked in order, so a level matching two blocks takes
					// the later one: level 56 matches 51–56 and 56–58 and ends with lane speed
					// 0.15 and direction speed 0.8.
					if (i >= 30) {
						
						CarCams [5].GetComponent<Camera> ().backgroundColor = FogColors[i];

						PlayerController.enabled = true;
						if (i == 30) {
							InputDemo.addSpeed = 25f;
							Hits = 4;
							HitsNu.text = Hits.ToString ();
							PlayerController.Speed_for_Changing_Lane = 0.4f;
							PlayerController.Speed_For_Changing_Direction = 0.5f;
							// An x of 0.08 is the same position Changing_Lane_From_Right_To_Left
							// leaves the inner car in.
							InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}
						if (i == 31 || i == 33) {
							Hits = 4;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 35f;
							RighttoleftDest = false;
							PlayerController.Speed_for_Changing_Lane = 0.3f;
							PlayerController.Speed_For_Changing_Direction = 0.6f;
							InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						if (i == 32) {
							Hits = 4;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 40f;
							RighttoleftDest = false;
							PlayerController.Speed_for_Changing_Lane = 0.3f;
							PlayerController.Speed_For_Changing_Direction = 0.6f;
							InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						if (i == 34 || i == 35 || i == 36 || i == 39 || i == 40) {
							Hits = 3;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 37f;
							RighttoleftDest = false;
							PlayerController.Speed_for_Changing_Lane = 0.3f;
							PlayerController.Speed_For_Changing_Direction = 0.6f;
							InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						if (i == 37 || i == 38 || i == 59) {
							Hits = 3;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 40f;
							// RighttoleftDest true, RightBool true and x of -0.08 match the state
							// Changing_Lane_From_Left_To_Right leaves, so these levels start in
							// the other lane.
							RighttoleftDest = true;

							PlayerController.Speed_for_Changing_Lane = 0.3f;
							PlayerController.Speed_For_Changing_Direction = 0.6f;
							PlayerController.RightBool = true;
							InnerCar.localPosition = new Vector3 (-0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						if (i == 41 || i == 42 || i == 43 || i == 44 || i == 45 || i == 46 || i == 47 || i == 48 || i == 49 || i == 50) {
							Hits = 3;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 45f;
							PlayerController.Speed_for_Changing_Lane = 0.2f;
							PlayerController.Speed_For_Changing_Direction = 0.7f;
							PlayerController.RightBool = true;
							RighttoleftDest = true;
							InnerCar.localPosition = new Vector3 (-0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						if (i == 51 || i == 52 || i == 53 || i == 54 || i == 55 || i == 56) {
							Hits = 2;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 45f;
							PlayerController.Speed_for_Changing_Lane = 0.2f;
							PlayerController.Speed_For_Changing_Direction = 0.7f;
							RighttoleftDest = false;
							InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						if (i == 56 || i == 57 || i == 58) {
							Hits = 2;
							HitsNu.text = Hits.ToString ();
							InputDemo.addSpeed = 45f;
							PlayerController.Speed_for_Changing_Lane = 0.15f;
							RighttoleftDest = false;
							PlayerController.Speed_For_Changing_Direction = 0.8f;
  							InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
						}

						// Every level from 30 up is driven from camera slot 5.
						CarCams [0].SetActive (false);
						CarCams [5].SetActive (true);

					}


				} 
				else {
					
					RenderSettings.fogColor = FogColors [i];
					Cam.GetComponent<Camera> ().backgroundColor = FogColors [i];

					Player.GetComponent<splineMove> ().SetPath (WayPoints [i]);
					Lvls [i].SetActive (true);
					Player.SetActive (true);

					CarCams [0].SetActive (false);
					CarCams [6].SetActive (true);

				}

			}
		}//end of for loop




		// On the very first Start the scene is reloaded once through Restart; the static flag
		// survives the reload, so the second Start logs the start event.
		if(GameStartingNotFirstTime)
		{
			CustomAnalytics.logDesignEvent("start_" + PlayerPrefs.GetString("ModeName")  +"level_" + ControllingLvls.LvlNumber.ToString()+ "_");
		}
		if (!GameStartingNotFirstTime) {
			Restart ();
			GameStartingNotFirstTime = true;
		} 			
		// Turns layer 0 and layer 10 collisions back on in case a revive left them ignored before
		// the scene was reloaded.
		Physics.IgnoreLayerCollision (0,10, false);


		////selecting buttons
		if (PlayerPrefs.GetInt ("Controls") == 0)
	    {
			// Controls 0 means the on-screen button scheme and 1 means tapping the screen; Scene2
			// keeps its own button setup.
			if (SceneManager.GetActiveScene().name != "Scene2") {
				Touch_Tap_Btns[0].SetActive(true);
				Touch_Tap_Btns[1].SetActive(false);
				TapInfo.SetActive(false);

			}
			ControlSelected [0].SetActive (true);
			ControlSelected [1].SetActive (false);

		// TapBtns[1] is pointed at the chosen control so BtnPressing shows the right one on levels
		// 30 and above.
		TapBtns[1] = Touch_Tap_Btns[0];
		}
		else
		{
			TapInfo.SetActive(true);
			if (SceneManager.GetActiveScene().name != "Scene2") {
				Touch_Tap_Btns[0].SetActive(false);
				Touch_Tap_Btns[1].SetActive(true);
			}

			ControlSelected [0].SetActive (false);
			ControlSelected [1].SetActive (true);
			TapBtns[1] = Touch_Tap_Btns[1];
		}

		// On the first play, the control chooser is shown for 6 seconds and then hidden by
		// HidingControlOptionPanel, which also records that it was shown.
		if (PlayerPrefs.GetInt ("FirstTimeGamePlay1") == 0)
		{
			ControlOption.SetActive (true);
			Invoke ("HidingControlOptionPanel", 6f);
		}

	} //end of start

	public void HidingControlOptionPanel()
	{
		PlayerPrefs.SetInt ("FirstTimeGamePlay1", 1);
		ControlOption.SetActive (false);
	
	}

	void Update ()
	{
		// Turns the skybox 1.5 degrees per second of play, a full turn every 240 seconds.
		if(SceneManager.GetActiveScene().name == "Scene1")
			RenderSettings.skybox.SetFloat("_Rotation", Time.time *1.5f);


		// LvlFailbool lets a crash or a finish be handled once; ShowPlayerRegenerateOption clears
		// it again after a revive.
		if (!LvlFailbool &&hitController.CarHit)
		{
			ShowPlayerRegenerateOptionPanel ();
			LvlFailbool = true;
		}
		if (!LvlFailbool && hitController.LevelCompl)
		{
			ShowLevelComplete ();
			LvlFailbool = true;
		}
		// The RewardWacthed pref is polled every frame: 2 means no ad was available, 1 means an ad
		// finished, and both are reset to 0 after handling.
		if (PlayerPrefs.GetInt ("RewardWacthed") == 2)
		{
			Reward_Not_Available ();
			PlayerPrefs.SetInt ("RewardWacthed", 0);
		}
		if (PlayerPrefs.GetInt ("RewardWacthed") == 1)
		{
			// LevelFailRewardAdBool, set by LevelFailRewardAd, decides whether a finished ad
			// revives the car or pays 600 coins through GiveReward.
			if (LevelFailRewardAdBool) {
				CustomAnalytics.logDesignEvent("reward_ad_" + PlayerPrefs.GetString("ModeName")  +"_" + ControllingLvls.LvlNumber.ToString()+ "_");
				ShowPlayerRegenerateOption ();
			}
			else {
				GiveReward();
			}
			
			PlayerPrefs.SetInt ("RewardWacthed", 0);
		}

		// Eases a road piece toward its target angle at a rate of 10 times deltaTime per frame;
		// each frame schedules another reset call, and the first to run, about a second after the
		// turn began, clears the flag.
		if (Turn45bool)
		{
			RoadsEnviornment [0].transform.rotation = Quaternion.Lerp(RoadsEnviornment [0].transform.rotation, Quaternion.Euler (-90, 0, 0),10* Time.deltaTime);
			Invoke ("Turn45boolfalse", 1);
		}

		if (Turn90bool)
		{
			RoadsEnviornment [1].transform.rotation = Quaternion.Lerp(RoadsEnviornment [1].transform.rotation, Quaternion.Euler (-90, 0, 90),10* Time.deltaTime);
			Invoke ("Turn90boolfalse", 1);
		}
		if (Turn111bool)
		{
			RoadsEnviornment [2].transform.rotation = Quaternion.Lerp(RoadsEnviornment [2].transform.rotation, Quaternion.Euler (-111, 0, 0),10* Time.deltaTime);
			Invoke ("Turn111boolfalse", 1);
		}

		if (SceneManager.GetActiveScene().name == "Scene3")
		{
			
			// The Scene3 bar creeps up at 0.4 per second until it passes AddPercent; the text
			// shows AddPercent truncated to a whole percent, so three PercentHit calls show 30 %.
			if (CompletionPercentBar[1].GetComponent<Image>().fillAmount < AddPercent)
				
			{	
				CompletionPercentBar[1].GetComponent<Image>().fillAmount += Time.deltaTime *0.4f;
				LevelCompleteTextPercentBar1.text = (int)(AddPercent  * 100) + " %";
			}
		
		}


		// While the revive panel is open its timer image fills at 1.8 per second, full after about
		// 0.56 seconds.
		if(LevelFailGenerate.activeSelf)
		{
			RewardAdBackGround.GetComponent<Image> ().fillAmount +=  Time.deltaTime * 1.8f;
		}
		// Release cubes disappear once the matching static CarPassed flag is set, and the flag is
		// cleared so it is consumed once.
		if(ReleaseBtnCube != null && ReleaseBtnCube.activeSelf && CarPassed)
		{
			ReleaseBtnCube.SetActive (false);
			CarPassed = false;
		}
		if(ReleaseBtnCube2 != null && ReleaseBtnCube2.activeSelf && CarPassed2)
		{
			ReleaseBtnCube2.SetActive (false);
			CarPassed2 = false;
		}

		// During a revive the shield bar drains at 0.2 per second, 1 to 0 in 5 seconds, matching
		// the length of Recheck_Collision.
		if (HealthBar [0].activeSelf)
			HealthBar [1].GetComponent <Image> ().fillAmount -= Time.deltaTime * .2f;

		// While boosting and driving, the booster gauge empties at 0.3 per second, about 3.3
		// seconds from full, and then speeds are restored.
		if (InputDemo.btnPressed && Boosterbool)
		{
			BoosterImg.GetComponent <Image> ().fillAmount -= Time.deltaTime * .3f;

			if (BoosterImg.GetComponent <Image> ().fillAmount <= 0f) {
				ChangingSpeedToOriginalSpeed ();
			}

		}


	}//end of update methods

	/// <summary>
	/// Starts a lane change toward the other lane: the car yaws 19 degrees right away and moves
	/// after Speed_for_Changing_Lane seconds through Invoke. Because RighttoleftDest only flips in
	/// the delayed call, a second tap during that delay matches neither branch and is ignored.
	/// </summary>
	public void LaneChangerTap()
	{
		PlayerController.GameStartbool = true;
		if (PlayerController.RightBool)
		{
			if (RighttoleftDest)
			{
				PlayerController.RightBool = false;
				InnerCar.localRotation = Quaternion.Euler(InnerCar.localRotation.eulerAngles.x, 19f, InnerCar.localRotation.eulerAngles.z);
				Invoke ("Changing_Lane_From_Right_To_Left", PlayerController.Speed_for_Changing_Lane);
			}
		} else if (RighttoleftDest == false)
		{
			PlayerController.RightBool = true;
			InnerCar.localRotation = Quaternion.Euler(InnerCar.localRotation.eulerAngles.x,-19f,InnerCar.localRotation.eulerAngles.z);
			Invoke ("Changing_Lane_From_Left_To_Right", PlayerController.Speed_for_Changing_Lane);
		}


		// Levels 30 to 32 are paused by ShowTap while waiting for this tap, so the tap resumes
		// time and hides the prompts.
		if (ControllingLvls.LvlNumber == 30 || ControllingLvls.LvlNumber == 31 || ControllingLvls.LvlNumber == 32)
		{
			Time.timeScale = 1;
			PlayerController.TapShow.SetActive (false);
			PlayerController.TapShowRight.SetActive (false);

		}


	}//end of lane changer tap


	/// <summary>
	/// Finishes a change started from RightBool true: x goes to 0.08 and the yaw is straightened.
	/// </summary>
	void Changing_Lane_From_Right_To_Left()
	{
		RighttoleftDest = false;
		InnerCar.localPosition = new Vector3 (0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
		InnerCar.localRotation = Quaternion.Euler(InnerCar.localRotation.eulerAngles.x,0f,InnerCar.localRotation.eulerAngles.z);
	}

	/// <summary>
	/// Finishes a change started from RightBool false: x goes to -0.08 and the yaw is straightened.
	/// </summary>
	void Changing_Lane_From_Left_To_Right()
	{
		RighttoleftDest = true;
		InnerCar.localPosition = new Vector3 (-0.08f, InnerCar.localPosition.y, InnerCar.localPosition.z);
		InnerCar.localRotation = Quaternion.Euler(InnerCar.localRotation.eulerAngles.x,0f,InnerCar.localRotation.eulerAngles.z);
	}

	/// <summary>
	/// Each arrow only starts the change that leaves the current lane; pressing toward the lane the
	/// car is already in does nothing.
	/// </summary>
	public void RightArrow()
	{
		if(PlayerController.RightBool)
			LaneChangerTap ();	
	}

	public void LeftArrow()
	{
		if(!PlayerController.RightBool)
			LaneChangerTap ();	
	}



	void Turn45boolfalse()
	{
		Turn45bool = false;
		print ("i 45 am called");
	}

	void Turn90boolfalse()
	{
		Turn90bool = false;
		print ("i 90 am called");

	}
	void Turn111boolfalse()
	{
		Turn111bool = false;
		print ("i 111 am called");
	}


	/// <summary>
	/// Crash sequence: the revive panel appears after 0.5 seconds and the pay and decline buttons
	/// after 1.2 seconds, when ShowCoinBtn also pauses the game.
	/// </summary>
	void ShowPlayerRegenerateOptionPanel()
	{
		Invoke ("ShowLevelFailGenerateImg", .5f);
		Invoke ("ShowCoinBtn", 1.2f);
	}

	void ShowLevelFailGenerateImg()
	{
		LevelFailGenerate.SetActive (true);

	}

	/// <summary>
	/// Revives the car after a paid or ad revive: it resets the crash, empties Hits, shows the
	/// shield bar, resumes time and starts the blink coroutine. Collisions between layers 0 and 10
	/// stay ignored until Recheck_Collision turns them back on.
	/// </summary>
	public void ShowPlayerRegenerateOption()
	{
		LevelFailGenerate.SetActive (false);
		Physics.IgnoreLayerCollision (0, 10);
		hitController.CarHit = false;
		Hits = 0;
		HitsNu.text = Hits.ToString ();

		if (SceneManager.GetActiveScene ().name == "Scene3") {
			CompletionPercentBar[0].SetActive(false);
			CompletionPercentBar[1].SetActive(false);
			LevelCompleteTextPercentBar1.gameObject.SetActive (false);
		}
		NoThanks.SetActive (false);
		SaveCoinBtn.SetActive (false);
		HealthBar [0].SetActive (true);
		// Re-arms the crash and completion checks in Update.
		LvlFailbool = false;
		Time.timeScale = 1f;
		LevelFailRewardAdBool = false;
		StartCoroutine("Recheck_Collision");
	}



	public void PercentHit()
	{
		AddPercent += 0.1f;
		LevelCompleteTextPercentBar2.text = (int)(AddPercent  * 100) + " % Level Completed";
	}
	/// <summary>
	/// Blinks the car between FogColors[12] and FogColors[30] every 0.5 seconds. Collisions come
	/// back after 4.5 seconds, and at 5 seconds the car takes its scene colour and the shield bar
	/// is hidden and refilled. Every colour change checks for a MeshRenderer, so a car without one
	/// only gets the timing.
	/// </summary>
	IEnumerator Recheck_Collision()
	{
		RewardAdBackGround.GetComponent<Image> ().fillAmount = 0f;
		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{
			InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [12];
			}

			yield return new WaitForSeconds (0.5f);

		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [30];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [12];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [30];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [12];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [30];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [12];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [30];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [12];
		}
		yield return new WaitForSeconds (0.5f);


		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [30];
		}
		Physics.IgnoreLayerCollision (0, 10,false);

		yield return new WaitForSeconds (0.5f);



		if (SceneManager.GetActiveScene().name == "Scene1")
		{

		if (InnerCar.GetComponent <MeshRenderer> () != null)

		{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [31];}
		} else if (SceneManager.GetActiveScene().name == "Scene2")
		{
			if (InnerCar.GetComponent <MeshRenderer> () != null)
			{ InnerCar.GetComponent <MeshRenderer> ().material.color = FogColors [60];}

		}
		HealthBar [0].SetActive (false);
		HealthBar [1].GetComponent <Image> ().fillAmount = 1f;

		if (SceneManager.GetActiveScene ().name == "Scene3") {
			CompletionPercentBar[0].SetActive(true);
			CompletionPercentBar[1].SetActive(true);
			LevelCompleteTextPercentBar1.gameObject.SetActive (true);
		}

	}


	/// <summary>
	/// Shows the fail panel and pauses after 0.5 seconds. It logs a first-attempt fail event only
	/// the first time a level number fails, then always an overall fail event. Once LvlCompAd is 3,
	/// every third fail sets LvlFailedAdCallDB: the counter goes 0, 1, 2 and then resets.
	/// </summary>
	public void ShowLevelFail()
	{
		LevelFail.SetActive (true);
		BtnPanels.SetActive (false);
		LevelFailGenerate.SetActive (false);

		RewardAdBackGround.GetComponent<Image>().fillAmount = 0f;

		Invoke ("StopingGame", .5f);

		if(SceneManager.GetActiveScene().name == "Scene1" || SceneManager.GetActiveScene().name == "Scene2")
		{
			if (PlayerPrefs.GetInt ("FirstAttemptFail" + ControllingLvls.LvlNumber) == 0) {
				CustomAnalytics.logDesignEvent ("Fail_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_1stAttempt");
				CustomAnalytics.logDesignEvent ("Fail_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

				PlayerPrefs.SetInt ("FirstAttemptFail" + ControllingLvls.LvlNumber, 1);
			} else {
				CustomAnalytics.logDesignEvent ("Fail_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

			}
		}



		if(SceneManager.GetActiveScene().name == "Scene3")
		{
			if (PlayerPrefs.GetInt ("FirstAttemptFail" + ControllingLvls.LvlNumber) == 0) {
				CustomAnalytics.logDesignEvent ("Fail_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_1stAttempt");
				CustomAnalytics.logDesignEvent ("Fail_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

				PlayerPrefs.SetInt ("FirstAttemptFail" + ControllingLvls.LvlNumber, 1);
			} else {
				CustomAnalytics.logDesignEvent ("Fail_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

			}
		}
		NoThanks.SetActive (false);
		SaveCoinBtn.SetActive (false);
		
		
		if (PlayerPrefs.GetInt ("LvlCompAd") == 3)
		{
			if (PlayerPrefs.GetInt("LvlFailAd") >= 2)
			{
				PlayerPrefs.SetInt ("LvlFailedAdCallDB",1);
				PlayerPrefs.SetInt("LvlFailAd", 0);
			}
			else
			{
				PlayerPrefs.SetInt("LvlFailAd", PlayerPrefs.GetInt("LvlFailAd")+ 1);
			}
		}

	}

	/// <summary>
	/// Pauses the game while the player decides between paying coins and declining.
	/// </summary>
	void ShowCoinBtn()
	{
		
		Time.timeScale = 0f;
		SaveCoinBtn.SetActive (true);
		NoThanks.SetActive (true);

		
	}

	void ShowNoThanks()
	{
		NoThanks.SetActive (true);
	}

	void StopingGame()
	{
		Time.timeScale = 0;
	}



	/// <summary>
	/// Adds a flat 500 to the coins picked up and stores the total in Money, so 12 picked-up coins
	/// add 512. It pauses the game at the end.
	/// </summary>
	public void ShowLevelComplete()
	{
		
		LevelComp.SetActive (true);
		TotalCoins.gameObject.SetActive (true);
		CoinsCollected += 500;
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + CoinsCollected);
		TotalCoins.text = PlayerPrefs.GetInt ("Money").ToString ();
		
		if(SceneManager.GetActiveScene().name == "Scene1" || SceneManager.GetActiveScene().name == "Scene2")
		{
			if (PlayerPrefs.GetInt ("FirstAttemptComp" + ControllingLvls.LvlNumber) == 0) {
				CustomAnalytics.logDesignEvent ("clear_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_1stAttempt");
				CustomAnalytics.logDesignEvent ("clear_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

				PlayerPrefs.SetInt ("FirstAttemptComp" + ControllingLvls.LvlNumber, 1);
			} else {
				CustomAnalytics.logDesignEvent ("clear_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

			}
		}


		if(SceneManager.GetActiveScene().name == "Scene3")
		{
			if (PlayerPrefs.GetInt ("FirstAttemptComp" + ControllingLvls.LvlNumber) == 0) {
				CustomAnalytics.logDesignEvent ("clear_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_1stAttempt");
				CustomAnalytics.logDesignEvent ("clear_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

				PlayerPrefs.SetInt ("FirstAttemptComp" + ControllingLvls.LvlNumber, 1);
			} else {
				CustomAnalytics.logDesignEvent ("clear_" + PlayerPrefs.GetString ("ModeName") + "level_" + ControllingLvls.LvlNumber.ToString () + "_overAll");

			}
		}

		// The completion key has a different prefix in Scene3 than in the other scenes; completing
		// level 9 for the first time in each group shows ModeUnlockedMsg, because the key is
		// written after the check.
		if(SceneManager.GetActiveScene().name == "Scene3")
		{
		if (PlayerPrefs.GetInt ("LvlCompScene9") != 1)
		{
			if (ControllingLvls.LvlNumber == 9) {
				if(ModeUnlockedMsg != null) 
				ModeUnlockedMsg.SetActive (true);

			} 
		}
		PlayerPrefs.SetInt ("LvlCompScene"+ ControllingLvls.LvlNumber, 1);
		} else {
			if (PlayerPrefs.GetInt ("LvlComp9") != 1)
			{
				if (ControllingLvls.LvlNumber == 9) {
					if(ModeUnlockedMsg != null)
					ModeUnlockedMsg.SetActive (true);

				} 
			}
			PlayerPrefs.SetInt ("LvlComp"+ ControllingLvls.LvlNumber, 1);
		}//end of else


		// Until the player rates, LvlCompleteRate cycles 1, 2, 3, 1 on each completion; each time
		// it reaches 3 the rate panel opens and LvlCompAd is set to 3, which switches on the ad
		// counters in ShowLevelFail, Next and Resume.
		if (PlayerPrefs.GetInt ("Rated") != 1)
		{
			if (PlayerPrefs.GetInt ("LvlCompleteRate") < 3) {
				PlayerPrefs.SetInt ("LvlCompleteRate", PlayerPrefs.GetInt ("LvlCompleteRate") + 1);
			}
			else {
				PlayerPrefs.SetInt ("LvlCompleteRate", 1);
			}
			if (PlayerPrefs.GetInt ("LvlCompleteRate") == 3)
			{
				PlayerPrefs.SetInt ("LvlCompAd",3);
				RateUs.SetActive (true);
			}
		}

		Time.timeScale = 0f;

	}//end of show level complete


	/// <summary>
	/// Time.timeScale carries over scene loads, so it is reset to 1 before reloading the current
	/// scene.
	/// </summary>
	public void Restart()
	{
		Time.timeScale = 1f;
		Loadingscreen.SetActive (true);
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	public void Restart_For_LogDesignEvent()
	{
		CustomAnalytics.logDesignEvent("Restart_" + PlayerPrefs.GetString("ModeName")  +"level_" + ControllingLvls.LvlNumber.ToString()+ "_");
	}


	/// <summary>
	/// On levels 30 and above the first press swaps the start prompt for the chosen control and
	/// unpauses the level.
	/// </summary>
	public void BtnPressing()
	{


		if( ControllingLvls.LvlNumber >= 30)
		{
			TapBtns [0].SetActive (false);
			TapBtns [1].SetActive (true);
			Time.timeScale = 1;
		}

		if (SceneManager.GetActiveScene ().name == "Scene1") {
			if (ControllingLvls.LvlNumber == 0 || ControllingLvls.LvlNumber == 1) {
				ShowTapBtn.SetActive (false);
				if (Tutorial.activeSelf) {
					Tutorial.SetActive (false);
				}
				Time.timeScale = 1f;
			}
			if (ControllingLvls.LvlNumber == 1) {
				Dont_Press_Btn.SetActive (false);
			}
		}
		TapInfo.SetActive (false);
		InputDemo.btnPressed = true;
		CarMovingBtnPressed = true;
		BreakIsApplied = false;
		ApplyBreak = false;
		hitController.ShowingBackLigths ();

		if (Boosterbool)
		{
			
		}


	}


	public void SpeedBtnPressing()
	{
		InputDemo.btnPressed = true;
		CarMovingBtnPressed = true;
		ApplyBreak = false;
		hitController.ShowingBackLigths ();
	}


	/// <summary>
	/// Releasing the drive button marks the brake as applied, which SpeedPressingRelease reads to
	/// decide between keeping boost speeds and stopping.
	/// </summary>
	public void  BtnPressingRelease()
	{
		InputDemo.btnPressed = false;
		CarMovingBtnPressed = false;
		BreakIsApplied = true;
		if (SceneManager.GetActiveScene ().name == "Scene1") {
			if (ControllingLvls.LvlNumber == 0 || ControllingLvls.LvlNumber == 1) {
				if (!hitController.LevelCompleteBool && !hitController.CustomerPickbool && !Dont_Press_Btn.activeSelf && PlayerPrefs.GetInt ("Controls") == 1) {
				}
			}
		}
		if (SceneManager.GetActiveScene ().name == "Scene1") {
			BreakSound.GetComponent<AudioSource> ().Play ();
			hitController.TyreTrails [0].SetActive (true);
			hitController.TyreTrails [1].SetActive (true);
			Invoke ("HidingTrails", 0.8f);
		}
		hitController.ShowingBackLigths ();

		if (Boosterbool)
		{
			
			SpeedParticles.SetActive (false);
		}
	}


	/// <summary>
	/// If the drive button is still held, BreakIsApplied is false and the boosted top speed of 70
	/// and acceleration of 2.5 are kept; after a release the car stops moving.
	/// </summary>
	public void SpeedPressingRelease()
	{
		if (SceneManager.GetActiveScene ().name == "Scene1") {
			BreakSound.GetComponent<AudioSource> ().Play ();
			hitController.TyreTrails [0].SetActive (true);
			hitController.TyreTrails [1].SetActive (true);
			Invoke ("HidingTrails", 0.8f);
		}
		hitController.ShowingBackLigths ();

		if (!BreakIsApplied)
		{
			InputDemo.topSpeed = 70;
			InputDemo.addSpeed = 2.5f;
		}
		else if (BreakIsApplied)
		{
			InputDemo.btnPressed = false;
			CarMovingBtnPressed = false;
			print ("LASDJLKJA");
		}

		if (Boosterbool)
		{

			SpeedParticles.SetActive (false);
		}

	}

	public void Break()
	{
		ApplyBreak = true;
	}

	void HidingTrails()
	{
		hitController.TyreTrails [0].SetActive (false);
		hitController.TyreTrails [1].SetActive (false);
	}
	public void Show_DontShow_Btn()
	{
		Dont_Press_Btn.SetActive (true);
	}


	/// <summary>
	/// Only 0 and 1 set up a level here, pointing the HitController at that level's customers and
	/// points and hiding every other Lvls entry; other values only store the number.
	/// </summary>
	public void Lvl (int i)
	{
		lvlNumber = i;

		if (lvlNumber == 0)
		{
			Lvls [0].SetActive (true);
			RenderSettings.fogColor = FogColors [0];
			Cam.GetComponent<Camera> ().backgroundColor = FogColors[0];
			hitController.Customer1 = Customer1 [0];
			hitController.CustomerDrop = CustomerDrop [0];
			hitController.CustomerDrop.gameObject.SetActive (false);
			hitController.PickPoints [0] = PickPoints [0];
			hitController.PickPoints [1] = DropPoints [0];

			for (int j = 0; j < Lvls.Length; j++)
			{
				if (j != lvlNumber)
					Lvls [j].SetActive (false);
			}


		} else if (lvlNumber == 1)
		{
			RenderSettings.fogColor = FogColors [1];
			Cam.GetComponent<Camera> ().backgroundColor = FogColors[1];
			hitController.Customer1 = Customer1 [1];
			hitController.CustomerDrop = CustomerDrop [1];
			hitController.CustomerDrop.gameObject.SetActive (false);
			hitController.PickPoints [0] = PickPoints [1];
			hitController.PickPoints [1] = DropPoints [1];

			Lvls [1].SetActive (true);

			for (int j = 0; j < Lvls.Length; j++)
			{
				if (j != lvlNumber)
					Lvls [j].SetActive (false);
			}

		}
		
		
	}//end of lvl method
	/// <summary>
	/// Advances to the next level. Once LvlCompAd is 3, every third call sets LvlCompleteAdCallDB.
	/// The first range check passes only for 30, so finishing level 29 wraps to 0; the second sends
	/// 59 back to 31. Numbers below 30 load Scene1 and the rest load Scene2.
	/// </summary>
	public void Next()
	{

		if (PlayerPrefs.GetInt ("LvlCompAd") == 3)
		{
			if (PlayerPrefs.GetInt("LvlCompAdWatched") >= 2)
			{
				PlayerPrefs.SetInt ("LvlCompleteAdCallDB",1);
				PlayerPrefs.SetInt("LvlCompAdWatched", 0);
			}
			else
			{
				print ("Value of LvlCompAdWatched " + PlayerPrefs.GetInt("LvlCompAdWatched"));
				PlayerPrefs.SetInt("LvlCompAdWatched", PlayerPrefs.GetInt("LvlCompAdWatched")+ 1);
			}
		}
		Time.timeScale = 1f;
		ControllingLvls.LvlNumber++;
		CustomAnalytics.logDesignEvent("next_" + PlayerPrefs.GetString("ModeName")  +"level_" + ControllingLvls.LvlNumber.ToString()+ "_");

		if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 30 && ControllingLvls.LvlNumber > 29)
		{
			ControllingLvls.LvlNumber = 0;

		}


		if (ControllingLvls.LvlNumber >= 31 && ControllingLvls.LvlNumber <= 59)
		{
			print ("Inside Levels:" + ControllingLvls.LvlNumber);

			if (ControllingLvls.LvlNumber > 58)
			{
				ControllingLvls.LvlNumber = 31;
				print("Inside 2nd Condition:" + ControllingLvls.LvlNumber);

			}
		}


		if (ControllingLvls.LvlNumber < 30) {
			SceneManager.LoadScene ("Scene1");
		}
		else SceneManager.LoadScene ("Scene2");

		Loadingscreen.SetActive (true); 
	}
	/// <summary>
	/// Same flow as Next for Scene3, but the ad flag is set every second call, and any number from
	/// 24 to 30 after the increment wraps to 0. Only numbers below 30 load Scene3.
	/// </summary>
	public void Next_For_LastMode()
	{

		if (PlayerPrefs.GetInt ("LvlCompAd") == 3)
		{
			if (PlayerPrefs.GetInt("LvlCompAdWatched") >= 1)
			{
				PlayerPrefs.SetInt ("LvlCompleteAdCallDB",1);
				PlayerPrefs.SetInt("LvlCompAdWatched", 0);
			}
			else
			{
				print ("Value of LvlCompAdWatched " + PlayerPrefs.GetInt("LvlCompAdWatched"));
				PlayerPrefs.SetInt("LvlCompAdWatched", PlayerPrefs.GetInt("LvlCompAdWatched")+ 1);
			}
		}
		Time.timeScale = 1f;
		ControllingLvls.LvlNumber++;
		CustomAnalytics.logDesignEvent("next_" + PlayerPrefs.GetString("ModeName")  +"level_" + ControllingLvls.LvlNumber.ToString()+ "_");

		if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 30 && ControllingLvls.LvlNumber > 23)
		{
			ControllingLvls.LvlNumber = 0;

		}
		if (ControllingLvls.LvlNumber < 30) {
			SceneManager.LoadScene ("Scene3");
		}
 		Loadingscreen.SetActive (true); 
	}
	public void ShowingRocks()
	{
		StartCoroutine ("RocksFalling");
	}
	/// <summary>
	/// Drops the rocks one by one at 0, 0.5, 1.5, 2.3, 3.5, 5.2 and 6.2 seconds; only the first
	/// rock gets a Rigidbody added here.
	/// </summary>
	IEnumerator RocksFalling()
	{
		Rocks [0].SetActive (true);
		Rocks [0].AddComponent <Rigidbody> ();
		yield return new WaitForSeconds (0.5f);
		Rocks [1].SetActive (true);
		yield return new WaitForSeconds (1f);
		Rocks [2].SetActive (true);
		yield return new WaitForSeconds (0.8f);
		Rocks [3].SetActive (true);

		yield return new WaitForSeconds (1.2f);
		Rocks [4].SetActive (true);

		yield return new WaitForSeconds (1.7f);
		Rocks [5].SetActive (true);

		yield return new WaitForSeconds (1f);
		Rocks [6].SetActive (true);
	}

	/// <summary>
	/// The camera switchers toggle between the default CarCams[0] and one of the alternate slots,
	/// which Start fills from the car's children.
	/// </summary>
	public void CameraSwitcher()
	{
		
		CarCams[0].SetActive (false);
		CarCams[1].SetActive (true);
	}
	public void CameraSwitcherBack()
	{
		
		CarCams[0].SetActive (true);
		CarCams[1].SetActive (false);
	}

	public void CameraSwitcherLvl20()
	{
		
		CarCams[0].SetActive (false);
		CarCams[2].SetActive (true);
	}
	public void CameraSwitcherBackLvl20()
	{
		
		CarCams[0].SetActive (true);
		CarCams[2].SetActive (false);
	}//end of Lvl 20 cameraswitcher


	public void CameraSwitcherLvl25()
	{
		
		CarCams[0].SetActive (false);
		CarCams[3].SetActive (true);
	}

	/// <summary>
	/// Also turns off slot 4, which CameraSwitcherLvl26 may have turned on, so both level 25 and 26
	/// views return to the default camera.
	/// </summary>
	public void CameraSwitcherBackLvl25()
	{
		
		CarCams[0].SetActive (true);
		CarCams[3].SetActive (false);
		CarCams [4].SetActive (false);
	}
	void CameraSwitcherLvl26()
	{
		
		CarCams[0].SetActive (false);
		CarCams[4].SetActive (true);
	}

	public void CameraSwitchToLastCam()
	{

		CarCams[0].SetActive (false);
		CarCams[5].SetActive (true);
	}
	public void CameraSwitchToLastCamback()
	{
		CarCams[5].SetActive (false);
	}//end of last switcher



	/// <summary>
	/// On levels 30 to 32 the game waits paused for the tap that LaneChangerTap handles.
	/// </summary>
	public void ShowTap()
	{
		if (ControllingLvls.LvlNumber == 30 || ControllingLvls.LvlNumber == 31 || ControllingLvls.LvlNumber == 32)
		{
			Time.timeScale = 0;
		}
		ShowTapBtn.SetActive (true);
	}

	public void ShowTapRight()
	{

			Time.timeScale = 0;
			ShowTapBtnRight.SetActive (true);
	}
	public void Pause()
	{
		GamePause.SetActive (true);
		Time.timeScale = 0f;
	}

	public void RateUS()
	{
		
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL ("https://itunes.apple.com/app/idYOUR_APP_ID");
		}
		PlayerPrefs.SetInt ("Rated", 1);
	}
	
	/// <summary>
	/// Once LvlCompAd is 3, every resume from pause sets PauseAdCallDB.
	/// </summary>
	public void Resume()
	{
		if (PlayerPrefs.GetInt("LvlCompAd") == 3)
		{
			PlayerPrefs.SetInt ("PauseAdCallDB", 1);
		}
		Time.timeScale = 1f;
	}//end of resume

	public void MainMenu()
	{
		Time.timeScale = 1f;
		Loadingscreen.SetActive (true);
		SceneManager.LoadScene ("MainMenu");
		
	}

	public void Coins()
	{
		CoinCollection.Play ();
		CoinsCollected++;
		CoinsCollectedText.text = CoinsCollected.ToString ();
	}

	public void Reward_Not_Available()
	{
		
		NoRewardAd.SetActive (true);
		PlayerPrefs.SetInt ("RewardWacthed", 0);
	}

	/// <summary>
	/// Only sets the RewardAdCallDB pref; outcomes arrive through the RewardWacthed pref that
	/// Update polls.
	/// </summary>
	public void ShowReward()
	{
		PlayerPrefs.SetInt ("RewardAdCallDB", 1);
	}

	public void LevelFailRewardAd()
	{

		LevelFailRewardAdBool = true;
	}

	/// <summary>
	/// Pays a fixed 600 coins into Money and refreshes the displays.
	/// </summary>
	void GiveReward()
	{
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 600);
		TotalCoins.text = PlayerPrefs.GetInt ("Money").ToString();

		CoinsCollectedText.text = CoinsCollected.ToString ();

	}

	/// <summary>
	/// These only raise a flag; Update does the rotation of the matching road piece.
	/// </summary>
	public void Turn45Left()
	{
		Turn45bool = true;
	}
	public void Turn90Left()
	{
		Turn90bool = true;
	}

	public void Turn111Left()
	{
		Turn111bool = true;
	}

	/// <summary>
	/// Stores tap-screen controls and, if the tap control is not already showing, shows it and
	/// points TapBtns[1] at it.
	/// </summary>
	public void Touch_Screen()
	{
		PlayerPrefs.SetInt ("Controls", 1);
		ControlSelected [1].SetActive (true);
		ControlSelected [0].SetActive (false);

		/////Changing Button
		
		if (PlayerPrefs.GetInt ("Controls") == 0)
		{
			if (!Touch_Tap_Btns[0].activeSelf)
			{
				Touch_Tap_Btns[0].SetActive(true);
				Touch_Tap_Btns[1].SetActive(false);
				TapBtns[1] = Touch_Tap_Btns[0];
				if (TapInfo.activeSelf)
				{
					TapInfo.SetActive(false);
				}
			}
		
		}
		else if (!Touch_Tap_Btns[1].activeSelf)
		{
			Touch_Tap_Btns[0].SetActive(false);
			Touch_Tap_Btns[1].SetActive(true);
			TapBtns[1] = Touch_Tap_Btns[1];
		
		}
	}//end of touch screen

	/// <summary>
	/// Mirror of Touch_Screen for the button scheme; it also hides a tap prompt that may be
	/// showing.
	/// </summary>
	public void Button_Screen()
	{

		PlayerPrefs.SetInt ("Controls", 0);
		ControlSelected [0].SetActive (true);
		ControlSelected [1].SetActive (false);
		if(ShowTapBtn != null && ShowTapBtn.activeSelf)
			ShowTapBtn.SetActive (false);
		

		if (PlayerPrefs.GetInt ("Controls") == 0)
		{
			if (!Touch_Tap_Btns[0].activeSelf)
			{
				Touch_Tap_Btns[0].SetActive(true);
				Touch_Tap_Btns[1].SetActive(false);
				TapBtns[1] = Touch_Tap_Btns[0];
				if (TapInfo.activeSelf)
				{
					TapInfo.SetActive(false);
				}
			}
		} 
		else if (!Touch_Tap_Btns[1].activeSelf)
		{
			Touch_Tap_Btns[0].SetActive(false);
			Touch_Tap_Btns[1].SetActive(true);
			TapBtns[1] = Touch_Tap_Btns[1];

		}
	}//End of button screen

	public void HidingBanner()
	{
	}

	public void showBanner()
	{
	}


	/// <summary>
	/// A revive costs 200 coins: with 350 the player is revived and left with 150, and with 199
	/// only the out-of-coins panel shows.
	/// </summary>
	public void MoneyForExtraLife()
	{
		if (PlayerPrefs.GetInt ("Money") < 200) {

			Out_Of_Coins.SetActive (true);

		}
		
		else
		{
			
			CustomAnalytics.logDesignEvent("Coin_Paid_" + PlayerPrefs.GetString("ModeName")+ "_" + ControllingLvls.LvlNumber.ToString()+ "_");
			Time.timeScale =  1f;
			ShowPlayerRegenerateOption ();
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt("Money") - 200);
			Time.timeScale = 1f;
			NoThanks.SetActive (false);
			SaveCoinBtn.SetActive (false);
			if (PlayerPrefs.GetInt ("Controls") == 0) {
				Touch_Tap_Btns [0].SetActive (true);
			}

		}
	}//end of 200 coins





	public void ShowLevelFailConversation()
	{ 
		LevelFailConversation.SetActive (true);
		LevelFailCam.SetActive (true);
		if (Touch_Tap_Btns [0].activeSelf) {
			Touch_Tap_Btns [0].SetActive (false);

		}
	}

	/// <summary>
	/// Time is resumed first because the animation waits use scaled time.
	/// </summary>
	public void ShowLevelFailAnim()
	{
		Time.timeScale = 1f;
		StartCoroutine ("ShowLevelFailAnimation");

	}

	/// <summary>
	/// Plays the crash scene: after 0.5 seconds the first character hits, after 0.7 more the second
	/// plays its "Dye" state, and 3 seconds later the fail panel opens, 4.2 seconds in all.
	/// </summary>
	IEnumerator ShowLevelFailAnimation()
	{
		if (RocketBtn.activeSelf) {
			RocketBtn.SetActive (false);
		}
		yield return new WaitForSeconds (0.5f);
		AnimationCharacters [0].SetBool ("Hit", true);

		yield return new WaitForSeconds (0.7f);
		AnimationCharacters [1].SetBool ("Dye", true);
		yield return new WaitForSeconds (3f);
		ShowLevelFail ();
	}



	/// <summary>
	/// Raises speeds to a top speed of 70 and acceleration of 2.5 until the booster gauge runs out
	/// in Update.
	/// </summary>
	public void SpeedBoost()
	{

		if (ControllingLvls.LvlNumber == 1)
		{
			Time.timeScale = 1f;
			BlackImg.SetActive (false);
		}
		Boosterbool = true;
		InputDemo.topSpeed = 70;
		InputDemo.addSpeed = 2.5f;
		hitController.Nitro.SetActive (true);
	}

	/// <summary>
	/// Restores the normal top speed of 27 and acceleration of 0.7, resets the field of view to 110
	/// and removes the booster button until ShowBooster brings it back.
	/// </summary>
	void ChangingSpeedToOriginalSpeed()
	{
		InputDemo.topSpeed = 27f;
		InputDemo.addSpeed = .7f;

		Boosterbool = false;
		SpeedParticles.SetActive (false);
		Cam.GetComponent<Camera> ().fieldOfView = 110f;
		hitController.Nitro.SetActive (false);
		BoosterBtn.SetActive (false);
	}

	/// <summary>
	/// The upward velocity change scales with the frame time, so at 60 frames per second it is
	/// about 800 × 0.0167 ≈ 13.3 units per second.
	/// </summary>
	public void BlowUpAICar(GameObject AI)
	{

		AI.GetComponent <Rigidbody> ().AddForce (Vector3.up * 800 * Time.deltaTime, ForceMode.VelocityChange);
		Invoke ("ChangingTimeToOne", .2f);
	}


	void ChangingTimeToOne()
	{
		Time.timeScale = 1f;
	}



	/// <summary>
	/// Level 29 gets 15 rockets and every other level 3; Shoot hides the button and launcher once
	/// ammo reaches 0.
	/// </summary>
	public void ShowRocket()
	{
		if (ControllingLvls.LvlNumber == 0) {
			ButtonAnimators[0].enabled = true;
		}
		if (ControllingLvls.LvlNumber == 29)
		{
			weaponlaunch.Ammo = 15;
			RocketNoText.text = "15";
		} else {

			weaponlaunch.Ammo = 3;
			RocketNoText.text = "3";
		}
		RocketBtn.SetActive (true);
		weaponlaunch.gameObject.SetActive (true);


	}
	/// <summary>
	/// Refills the booster gauge to full; on level 1 the game also pauses behind a dark overlay
	/// until SpeedBoost resumes it.
	/// </summary>
	public void ShowBooster()
	{

		if (ControllingLvls.LvlNumber == 1)
		{
			Time.timeScale = 0f;
			BlackImg.SetActive (true);
		}
		BoosterImg.GetComponent<Image> ().fillAmount = 1;
		BoosterBtn.SetActive (true);
	}
	public void Shoot()
	{
		weaponlaunch.Shoot();
		RocketNoText.text = weaponlaunch.Ammo.ToString();
		if (weaponlaunch.Ammo <= 0)
        {
			RocketBtn.SetActive (false);
			weaponlaunch.gameObject.SetActive (false);
		}
	}

}//end of class
