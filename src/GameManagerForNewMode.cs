/*
 * Runs one level of the tap-driven lane mode. Start picks the car whose PlayerPrefs "Car"+index
 * flag is 1, puts it on the first waypoint path and freezes time until the first tap. Update
 * checks the car controller's CarHit and LevelCompl flags behind the LvlFailbool latch. It also
 * polls a PlayerPrefs "RewardWacthed" value of 1 or 2, which this class only ever clears, and
 * sends it to revival or a coin reward depending on LevelFailRewardAdBool. A revival, paid by ad
 * or by 200 coins, ignores collisions between layers 9 and 10 while the car blinks, then restores
 * them. Time.timeScale serves as the pause switch throughout.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
public class GameManagerForNewMode : MonoBehaviour
{
    public Transform Cam;

    public PlayerControllerHits PlayerController;

    public Transform InnerCar;

    public Transform InnerCarMesh;

    public GameObject Player;

    public GameObject Loadingscreen;
    public GameObject TapInfo;
    public GameObject Carhit;
    public GameObject LevelFailGenerate;
    public GameObject RewardAdBackGround;
    public GameObject NoThanks;
    public GameObject SaveCoinBtn;
    public GameObject LevelComp;
    public GameObject RateUs;
    public GameObject NoRewardAd;
    public GameObject GamePause;
    public GameObject Out_Of_Coins;
    public GameObject BtnPanels;
    public GameObject LevelFail;
    public GameObject ShowTapBtn;
    public GameObject ShowTapBtnRight;
    /// <summary>
    /// Only WayPoints[0] is used here, as the path handed to the chosen car's splineMove.
    /// </summary>
    public SWS.PathManager[] WayPoints;

    public static bool RotateTyreBool;

    public RapidInputDemo InputDemo;
    public GameObject[] CarCams;
    public GameObject[] TapBtns;
    public GameObject LevelFailConversation;
    public GameObject LevelFailCam;
    public GameObject[] LevelCars;
    /// <summary>
    /// Coins earned in this level; ShowLevelComplete adds a flat 500 to it before banking it into
    /// Money.
    /// </summary>
    public int CoinsCollected;

    public Text CoinsCollectedText;
    public Text TotalCoins;
    /// <summary>
    /// Set by LevelFailRewardAd. When the watched-ad value arrives, it makes Update choose revival
    /// over GiveReward, and ShowPlayerRegenerateOption clears it.
    /// </summary>
    private bool LevelFailRewardAdBool;
    /// <summary>
    /// Latch so the crash or completion handling in Update runs once; revival clears it so a later
    /// crash is caught again.
    /// </summary>
    private bool LvlFailbool;
    /// <summary>
    /// True while the car sits at x = -0.2 after a left-to-right move; LaneChangerTap only moves
    /// right-to-left when this is true and left-to-right when it is false.
    /// </summary>
    public bool RighttoleftDest;
    /// <summary>
    /// Public flags read every physics step in FixedUpdate; inside this class only Start touches
    /// SkidRight, clearing it.
    /// </summary>
    public bool SkidRight;
    public bool SkidtoZero;
    /// <summary>
    /// Two colours alternated on the car mesh during the revival blink; the sequence ends on index
    /// 0.
    /// </summary>
    public Color[] FogColors;
    /// <summary>
    /// [0] is switched on for the revival window, and while it is active Update drains the Image
    /// fill on [1]; the blink's end hides [0] and refills [1] to 1.
    /// </summary>
    public GameObject[] HealthBar;
    public Animator[] AnimationCharacters;
    public Transform[] StartPos;
    /// <summary>
    /// Yaw velocity change added each physics step while skidding; ForceMode.VelocityChange ignores
    /// the rigidbody's mass.
    /// </summary>
    public float Torque;
    void Start()
    {
        // If several Car flags are 1 the last index wins; if none is, Player keeps the object
        // assigned in the Inspector.
        for (int i = 0; i < LevelCars.Length; i++)
        {
            if (PlayerPrefs.GetInt("Car" + i) == 1)
            {
                Player = LevelCars[i];
            }
        }
        Player.SetActive(true);
        Player.GetComponent<SWS.splineMove>().SetPath(WayPoints[0]);

        PlayerController = Player.GetComponentInChildren<PlayerControllerHits>();
        InnerCar = PlayerController.transform;
        // The blink coroutine tints this first child of the controller's transform, so the car
        // hierarchy must keep its mesh there.
        InnerCarMesh = InnerCar.GetChild(0);

        InputDemo = Player.GetComponent<RapidInputDemo>();
        // The level opens frozen; BtnPressing or LaneChangerTap set timeScale back to 1.
        Time.timeScale = 0;
        LvlFailbool = false;

        // Layer-collision settings are global and survive scene loads, so a restart during a
        // revival would otherwise leave layers 9 and 10 passing through each other.
        Physics.IgnoreLayerCollision(9, 10, false);
        SkidRight = false;
    }

    // Update is called once per frame
    void Update()
    {
        // A crash is checked before completion; once LvlFailbool is set, neither branch runs again
        // until a revival clears it.
        if (!LvlFailbool && PlayerController.CarHit)
        {
            ShowPlayerRegenerateOptionPanel();
            LvlFailbool = true;
        }
        if (!LvlFailbool && PlayerController.LevelCompl)
        {
            ShowLevelComplete();
            LvlFailbool = true;
        }
        // A value of 2 opens the no-ad popup and is cleared at once, so the popup opens only once.
        if (PlayerPrefs.GetInt("RewardWacthed") == 2)
        {
            Reward_Not_Available();
            PlayerPrefs.SetInt("RewardWacthed", 0);
        }
        // A value of 1 is used once and reset below, so each watched ad grants exactly one revival
        // or reward.
        if (PlayerPrefs.GetInt("RewardWacthed") == 1)
        {
            if (LevelFailRewardAdBool)
            {
                CustomAnalytics.logDesignEvent("reward_ad_" + PlayerPrefs.GetString("ModeName") + "_" + ControllingLvls.LvlNumber + "_");
                ShowPlayerRegenerateOption();
            }
            else
            {
                GiveReward();
            }
            PlayerPrefs.SetInt("RewardWacthed", 0);
        }
        // Fills at 1.8 per second and clamps at 1 after about 0.56 s. The panel appears at 0.5 s
        // and ShowCoinBtn freezes time at 1.2 s, so the fill is full by the freeze.
        if (LevelFailGenerate.activeSelf)
        {
            RewardAdBackGround.GetComponent<Image>().fillAmount += Time.deltaTime * 1.8f;
        }
        // Drains at 0.2 per second, so a full bar empties in 5 s, the same length as the blink in
        // Recheck_Collision.
        if (HealthBar[0].activeSelf)
        {
            HealthBar[1].GetComponent<Image>().fillAmount -= Time.deltaTime * 0.2f;
        }
    }
    void FixedUpdate()
    {
        // Each step adds Torque of yaw speed on top of the last, so the spin keeps growing while
        // the flag stays set. If both flags are set the torques cancel, and the skid marks end
        // hidden because the second block runs last.
        if (SkidRight)
        {
            PlayerController.RigthTyreSkidMark.SetActive(true);
            PlayerController.LeftTyreSkidMark.SetActive(true);
            InnerCar.GetComponent<Rigidbody>().AddRelativeTorque(Vector3.up * Torque, ForceMode.VelocityChange);
        }
        if (SkidtoZero)
        {
            PlayerController.RigthTyreSkidMark.SetActive(false);
            PlayerController.LeftTyreSkidMark.SetActive(false);
            InnerCar.GetComponent<Rigidbody>().AddRelativeTorque(Vector3.up * -1 * Torque, ForceMode.VelocityChange);
        }
    }
    /// <summary>
    /// Both delays use scaled time: the fail panel appears after 0.5 s and the pay and decline
    /// buttons after 1.2 s, so the game keeps running briefly after the crash.
    /// </summary>
    void ShowPlayerRegenerateOptionPanel()
    {
        Invoke("ShowLevelFailGenerateImg", .5f);
        Invoke("ShowCoinBtn", 1.2f);
    }
    /// <summary>
    /// Revives the car. CarHit is cleared in the same call that clears the latch, so Update does
    /// not reopen the fail panel on the next frame.
    /// </summary>
    public void ShowPlayerRegenerateOption()
    {
        LevelFailGenerate.SetActive(false);
        Physics.IgnoreLayerCollision(9, 10, true);
        PlayerController.CarHit = false;
        NoThanks.SetActive(false);
        SaveCoinBtn.SetActive(false);
        HealthBar[0].SetActive(true);
        LvlFailbool = false;
        Time.timeScale = 1;
        LevelFailRewardAdBool = false;
        StartCoroutine("Recheck_Collision");
    }
    void ShowLevelFailGenerateImg()
    {
        LevelFailGenerate.SetActive(true);
    }
    /// <summary>
    /// Alternates the mesh colour every 0.5 s for ten steps (5 s in all), checking for a
    /// MeshRenderer each time. Collisions between layers 9 and 10 return at 4.5 s, half a second
    /// before the health bar hides and refills.
    /// </summary>
    IEnumerator Recheck_Collision()
    {
        // Empties the fail panel's ring so it starts from zero on the next crash.
        RewardAdBackGround.GetComponent<Image>().fillAmount = 0;
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[0];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[1];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[0];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[1];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[0];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[1];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[0];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[1];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[0];
        }
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[1];
        }
        Physics.IgnoreLayerCollision(9, 10, false);
        yield return new WaitForSeconds(.5f);
        if (InnerCarMesh.GetComponent<MeshRenderer>() != null)
        {
            InnerCarMesh.GetComponent<MeshRenderer>().material.color = FogColors[0];
        }
        HealthBar[0].SetActive(false);
        HealthBar[1].GetComponent<Image>().fillAmount = 1;
    }
    /// <summary>
    /// Freezes the game at a prompt; LaneChangerTap hides both prompts and resumes.
    /// </summary>
    public void ShowTap()
    {
        Time.timeScale = 0;
        ShowTapBtn.SetActive(true);
    }
    public void ShowTapRight()
    {
        Time.timeScale = 0;
        ShowTapBtnRight.SetActive(true);
    }
    /// <summary>
    /// timeScale is static across scenes, so it is set to 1 before loading; otherwise the next
    /// scene would start frozen.
    /// </summary>
    public void MainMenu()
    {
        Time.timeScale = 1;
        Loadingscreen.SetActive(true);
        SceneManager.LoadScene("MainMenu");
    }
    public void Restart()
    {
        Time.timeScale = 1;
        Loadingscreen.SetActive(true);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Pause()
    {
        GamePause.SetActive(true);
        Time.timeScale = 0;
    }
    public void Resume()
    {
        // LvlCompAd reaches 3 on every third clear in ShowLevelComplete; PauseAdCallDB is raised
        // here and nothing in this class reads it.
        if (PlayerPrefs.GetInt("LvlCompAd") == 3)
        {
            PlayerPrefs.SetInt("PauseAdCallDB", 1);
        }
        Time.timeScale = 1;
    }
    public void LevelFailRewardAd()
    {
        LevelFailRewardAdBool = true;
    }
    void ShowCoinBtn()
    {
        Time.timeScale = 0;
        SaveCoinBtn.SetActive(true);
        NoThanks.SetActive(true);
    }
    void ShowNoThanks()
    {
        NoThanks.SetActive(true);
    }
    void StopingGame()
    {
        Time.timeScale = 0;
    }
    public void ShowLevelComplete()
    {
        LevelComp.SetActive(true);
        TotalCoins.gameObject.SetActive(true);
        // Flat 500 completion bonus; for example, 120 coins picked up bank 620 into Money.
        CoinsCollected += 500;
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + CoinsCollected);
        TotalCoins.text = PlayerPrefs.GetInt("Money").ToString();
        CustomAnalytics.logDesignEvent("clear_" + PlayerPrefs.GetString("ModeName") + "level_" + ControllingLvls.LvlNumber + "_");
        // Scene3 stores completion under a separate key prefix, so the same level number in Scene3
        // and in other scenes is tracked apart.
        if (SceneManager.GetActiveScene().name == "Scene3")
        {
            PlayerPrefs.SetInt("LvlCompScene" + ControllingLvls.LvlNumber, 1);
        }
        else
        {
            PlayerPrefs.SetInt("LvlComp" + ControllingLvls.LvlNumber, 1);
        }
        // While the game is unrated the counter runs 1, 2, 3, then a fourth clear resets it to 1.
        // The rate prompt and LvlCompAd = 3 therefore come on every third clear.
        if (PlayerPrefs.GetInt("Rated") != 1)
        {
            if (PlayerPrefs.GetInt("LvlCompleteRate") < 3)
            {
                PlayerPrefs.SetInt("LvlCompleteRate", PlayerPrefs.GetInt("LvlCompleteRate") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("LvlCompleteRate", 1);
            }
            if (PlayerPrefs.GetInt("LvlCompleteRate") == 3)
            {
                PlayerPrefs.SetInt("LvlCompAd", 3);
                // rateus..
                RateUs.SetActive(true);
            }
        }
        Time.timeScale = 0;
    }
    public void Reward_Not_Available()
    {
        NoRewardAd.SetActive(true);
        PlayerPrefs.SetInt("RewardWacthed", 0);
    }
    void GiveReward()
    {
        // A plain reward adds 600 coins to Money; CoinsCollected keeps the level's gain alone.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 600);
        TotalCoins.text = PlayerPrefs.GetInt("Money").ToString();
        CoinsCollectedText.text = CoinsCollected.ToString();
    }
    /// <summary>
    /// Only raises RewardAdCallDB and logs; the revival itself comes later, through Update, once
    /// RewardWacthed reads 1.
    /// </summary>
    public void ShowReward()
    {
            PlayerPrefs.SetInt("RewardAdCallDB", 1);
        CustomAnalytics.logDesignEvent("reward_ad_for_regeneration_at_level_" + ControllingLvls.LvlNumber + "_");
    }
    public void LaneChangerTap()
    {
        // RightBool flips at once, but RighttoleftDest only flips when the delayed move runs. A
        // second tap during the delay matches neither branch and schedules nothing, though it
        // still resumes time.
        if (PlayerController.RightBool)
        {
            if (RighttoleftDest)
            {
                PlayerController.RightBool = false;
                Invoke("Changing_Lane_From_Right_To_Left", PlayerController.Speed_for_Changing_Lane);
            }
        }
        else
        {
            if (!RighttoleftDest)
            {
                PlayerController.RightBool = true;
                Invoke("Changing_Lane_From_Left_To_Right", PlayerController.Speed_for_Changing_Lane);
            }
        }
        Time.timeScale = 1;
        ShowTapBtn.SetActive(false);
        ShowTapBtnRight.SetActive(false);
        PlayerController.GameStartbool = true;
    }
    /// <summary>
    /// Snaps the car to x = 0.2 and zeroes the car's yaw, the mesh rotation and both tyres'
    /// steering; InnerCar keeps its x and z tilt.
    /// </summary>
    void Changing_Lane_From_Right_To_Left()
    {
        PlayerController.RigthTyreSkidMark.SetActive(false);
        PlayerController.LeftTyreSkidMark.SetActive(false);
        PlayerController.RightTyre.localRotation = Quaternion.Euler(0, 0, 0);
        PlayerController.LeftTyre.localRotation = Quaternion.Euler(0, 0, 0);
        RighttoleftDest = false;
        InnerCarMesh.localRotation = Quaternion.Euler(0f, 0f, 0f);
        InnerCar.localRotation = Quaternion.Euler(InnerCar.localRotation.eulerAngles.x, 0f, InnerCar.localRotation.eulerAngles.z);
        InnerCar.localPosition = new Vector3(0.2f, InnerCar.localPosition.y, InnerCar.localPosition.z);
    }
    /// <summary>
    /// Mirror of the move above: x = -0.2, with RighttoleftDest set so the next tap goes back.
    /// </summary>
    void Changing_Lane_From_Left_To_Right()
    {
        PlayerController.RigthTyreSkidMark.SetActive(false);
        PlayerController.LeftTyreSkidMark.SetActive(false);
        PlayerController.RightTyre.localRotation = Quaternion.Euler(0, 0, 0);
        PlayerController.LeftTyre.localRotation = Quaternion.Euler(0, 0, 0);
        RighttoleftDest = true;
        InnerCarMesh.localRotation = Quaternion.Euler(0f, 0f, 0f);
        InnerCar.localRotation = Quaternion.Euler(InnerCar.localRotation.eulerAngles.x, 0f, InnerCar.localRotation.eulerAngles.z);
        InnerCar.localPosition = new Vector3(-0.2f, InnerCar.localPosition.y, InnerCar.localPosition.z);
    }
    public void ShowLevelFail()
    {
        LevelFail.SetActive(true);
        BtnPanels.SetActive(false);
        LevelFailGenerate.SetActive(false);
        RewardAdBackGround.GetComponent<Image>().fillAmount = 0;
        // Invoke runs in scaled time, so if timeScale is already 0 the freeze waits until time
        // resumes.
        Invoke("StopingGame", 0.5f);

        // The first-attempt key uses the build index minus 1, while the events use
        // ControllingLvls.LvlNumber. The first fail logs both events and later fails log only the
        // overall one.
        if (PlayerPrefs.GetInt("FirstAttemptComp" + (Application.loadedLevel - 1)) == 0)
        {
            CustomAnalytics.logDesignEvent("Fail_" + PlayerPrefs.GetString("ModeName") + "level_" + ControllingLvls.LvlNumber + "_1stAttempt");
            CustomAnalytics.logDesignEvent("Fail_" + PlayerPrefs.GetString("ModeName") + "level_" + ControllingLvls.LvlNumber + "_overAll");
            PlayerPrefs.SetInt("FirstAttemptComp" + (Application.loadedLevel - 1), 1);
        }
        else
        {
            CustomAnalytics.logDesignEvent("Fail_" + PlayerPrefs.GetString("ModeName") + "level_" + ControllingLvls.LvlNumber + "_overAll");
        }
        NoThanks.SetActive(false);
        SaveCoinBtn.SetActive(false);
        // Once LvlCompAd is 3, the counter goes 0→1→2; the third fail sees 2, raises
        // LvlFailedAdCallDB and resets it to 0.
        if (PlayerPrefs.GetInt("LvlCompAd") == 3)
        {
            if (PlayerPrefs.GetInt("LvlFailAd") >= 2)
            {
                PlayerPrefs.SetInt("LvlFailedAdCallDB", 1);
                PlayerPrefs.SetInt("LvlFailAd",0);
            }
            else
            {
                PlayerPrefs.SetInt("LvlFailAd", PlayerPrefs.GetInt("LvlFailAd") + 1);
            }
        }
    }
    public void BtnPressing()
    {
        TapBtns[0].SetActive(false);
        TapBtns[1].SetActive(true);
        Time.timeScale = 1;
        InputDemo.btnPressed = true;
        TapInfo.SetActive(false);
    }
    public void MoneyForExtraLife()
    {
        // Costs 200 coins: with 450 the player revives and keeps 250; with fewer than 200 only the
        // out-of-coins panel opens and the car stays crashed.
        if (PlayerPrefs.GetInt("Money") < 200)
        {
            Out_Of_Coins.SetActive(true);
        }
        else
        {
            CustomAnalytics.logDesignEvent("Coin_Paid_" + PlayerPrefs.GetString("ModeName") + "_" + ControllingLvls.LvlNumber + "_");
            Time.timeScale = 1;
            ShowPlayerRegenerateOption();
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 200);
            Time.timeScale = 1;
            NoThanks.SetActive(false);
            SaveCoinBtn.SetActive(false);
        }
    }
    public void ShowLevelFailConversation()
    {
        LevelFailConversation.SetActive(true);
        LevelFailCam.SetActive(true);
    }
    public void ShowLevelFailAnim()
    {
        Time.timeScale = 1;
        StartCoroutine("ShowLevelFailAnimation");
    }
    /// <summary>
    /// Timings are in scaled time, which ShowLevelFailAnim has set to 1: "Hit" at 1 s, the second
    /// animator's "Dye" at 1.7 s and the fail panel at 4.7 s.
    /// </summary>
    IEnumerator ShowLevelFailAnimation()
    {
        yield return new WaitForSeconds(1f);
        AnimationCharacters[0].SetBool("Hit", true);
        yield return new WaitForSeconds(.7f);
        AnimationCharacters[1].SetBool("Dye", true);
        yield return new WaitForSeconds(3f);
        ShowLevelFail();
    }
}
