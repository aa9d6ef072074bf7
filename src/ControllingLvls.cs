/*
 * Runs a menu scene that turns saved PlayerPrefs progress into unlocked level buttons and mode
 * panels, a car garage with prices and purchases, car-pack offers, and music, vibration and
 * control toggles. Start reads every saved flag once and sets the UI. After that, button handlers
 * change both the UI and the saved keys. The garage methods share the static carNu index and the
 * Car_Actual_Prize field, which ShowCarPrice sets and Buy reads. The level methods store the
 * chosen index in static LvlNumber and a "ModeName" string before loading a level scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ControllingLvls : MonoBehaviour
{

    /// <summary>
    /// Index of the level chosen by the Lvl methods. It is static, so it keeps its value after
    /// SceneManager.LoadScene replaces this scene. Its range depends on the method: 0 and up for
    /// Scene1 and Scene3, 30 and up for Scene2.
    /// </summary>
    public static int LvlNumber;
    /// <summary>
    /// Garage car models. The array position is the car number used in the "CarNu"+n (owned) and
    /// "Car"+n keys. Only the current car is kept active.
    /// </summary>
    public GameObject[] Cars;
    /// <summary>
    /// Lock overlay shown with the price and buy button while the displayed car is not owned.
    /// </summary>
    public GameObject Locks;
    public GameObject buyBtn;
    /// <summary>
    /// Message shown when Buy finds less saved money than the current price.
    /// </summary>
    public GameObject CashNotEnough;
    public GameObject price;
    public GameObject Loadingscreen;
    /// <summary>
    /// Mode locks that Start hides once the tenth level of the matching progress series is saved as
    /// complete ("LvlComp9" or "LvlCompScene9").
    /// </summary>
    public GameObject HurdelModeLock;
    public GameObject SpeedyModeLock;
    /// <summary>
    /// Messages shown when a mode button is pressed before its unlock condition is met.
    /// </summary>
    public GameObject HurdelModeLockMsg;
    public GameObject SpeedyModeLockMsg;
    public GameObject Level3;
    public GameObject Level2;
    /// <summary>
    /// Mode selection panel that is hidden when a level list is opened.
    /// </summary>
    public GameObject ModePanel;
    public Text CarPrice;
    public Text Coins_Text;
    /// <summary>
    /// Two-state icons for the settings buttons. MusicBtn and VibrationBtn read the current state
    /// by comparing the shown sprite with these entries, so each array needs at least two entries.
    /// </summary>
    public Sprite[] Musicbtnsprite;
    public Sprite[] Vibrationbtnsprite;
    public Image MusicBtnImg;
    public Image VibrationBtnImg;
    /// <summary>
    /// Index of the car shown in the garage. It is static, so it keeps its value across scene
    /// loads. NextCar and PreviousCar keep it in 0..Cars.Length-1.
    /// </summary>
    public static int carNu;
    /// <summary>
    /// Price of the car last shown by ShowCarPrice, charged by Buy. It stays 0 until a priced car
    /// is shown, and keeps its old value when an owned car or car 0 is shown.
    /// </summary>
    int Car_Actual_Prize;
    /// <summary>
    /// Pack offer panels. ShowCarPackages activates one of them at indices 0..3, depending on which
    /// packs are already bought.
    /// </summary>
    public GameObject[] CarPackages;
    /// <summary>
    /// Buy buttons for each pack. They are hidden once that pack's purchase flag is found set.
    /// </summary>
    public GameObject[] CarPack1btn;
    public GameObject[] CarPack2btn;
    public GameObject[] CarPack3btn;
    public GameObject[] CarPack4btn;
    /// <summary>
    /// Lock overlays for the level buttons in the three level lists. In Start, Lvl1Carlocks is
    /// indexed up to 28, Lvl2Carlocks up to 27 and Lvl3Carlocks up to 22, so each array needs at
    /// least that many entries plus one.
    /// </summary>
    public GameObject[] Lvl1Carlocks;
    public GameObject[] Lvl2Carlocks;
    public GameObject[] Lvl3Carlocks;
    /// <summary>
    /// Selection markers for the control scheme: index 0 for buttons ("Controls" = 0), index 1 for
    /// touch ("Controls" = 1).
    /// </summary>
    public GameObject[] ControlSelected;
    /// <summary>
    /// Replaced in Start by a search of the scene, so any value assigned in the Inspector is
    /// overwritten.
    /// </summary>
    public AdsCallerManager AdManager;
    // Use this for initialization
    void Start()
    {
        // Car 0 is passed here, so the price, lock and buy button start hidden. The static carNu
        // is not used at this point.
        ShowCarPrice(0);
        // Time scale is set back to 1 so time-based updates in this menu run at normal speed,
        // whatever value it had before.
        Time.timeScale = 1f;
        // FindObjectOfType returns null when no AdsCallerManager is in the scene, and the
        // RequestBanner call on the next line would then throw.
        AdManager = (AdsCallerManager)FindObjectOfType(typeof(AdsCallerManager));
         AdManager.RequestBanner();   
        // GetInt returns 0 for a missing key, so this block runs only on the first launch. It
        // gives 300 money and marks the car at the current carNu as owned and selected. That car
        // is car 0 unless carNu was changed earlier in the session.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("Money", 300);
            PlayerPrefs.SetInt("LastSelectedCar", carNu);
            PlayerPrefs.SetInt("CarNu" + carNu, 1);
            PlayerPrefs.SetInt("FirstTime", 1);
        }
        // Each completed level in the first series removes the lock on the next button: "LvlCompN"
        // hides Lvl1Carlocks[N]. This matches Lvl, which lets level N+1 load once "LvlCompN" is 1.
        if (PlayerPrefs.GetInt("LvlComp0") == 1)
            Lvl1Carlocks[0].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp1") == 1)
            Lvl1Carlocks[1].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp2") == 1)
            Lvl1Carlocks[2].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp3") == 1)
            Lvl1Carlocks[3].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp4") == 1)
            Lvl1Carlocks[4].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp5") == 1)
            Lvl1Carlocks[5].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp6") == 1)
            Lvl1Carlocks[6].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp7") == 1)
            Lvl1Carlocks[7].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp8") == 1)
            Lvl1Carlocks[8].SetActive(false);
        // Completing the tenth level of this series also removes HurdelModeLock, the same
        // condition that ShowHurdelMode checks.
        if (PlayerPrefs.GetInt("LvlComp9") == 1)
        { Lvl1Carlocks[9].SetActive(false); HurdelModeLock.SetActive(false); }
        if (PlayerPrefs.GetInt("LvlComp10") == 1)
            Lvl1Carlocks[10].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp11") == 1)
            Lvl1Carlocks[11].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp12") == 1)
            Lvl1Carlocks[12].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp13") == 1)
            Lvl1Carlocks[13].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp14") == 1)
            Lvl1Carlocks[14].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp15") == 1)
            Lvl1Carlocks[15].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp16") == 1)
            Lvl1Carlocks[16].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp17") == 1)
            Lvl1Carlocks[17].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp18") == 1)
            Lvl1Carlocks[18].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp19") == 1)
            Lvl1Carlocks[19].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp20") == 1)
            Lvl1Carlocks[20].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp21") == 1)
            Lvl1Carlocks[21].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp22") == 1)
            Lvl1Carlocks[22].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp23") == 1)
            Lvl1Carlocks[23].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp24") == 1)
            Lvl1Carlocks[24].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp25") == 1)
            Lvl1Carlocks[25].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp26") == 1)
            Lvl1Carlocks[26].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp27") == 1)
            Lvl1Carlocks[27].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp28") == 1)
            Lvl1Carlocks[28].SetActive(false);
        //-----------------------------------2nd Scene---------------------------
        if (PlayerPrefs.GetInt("LvlComp30") == 1)
            Lvl2Carlocks[0].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp31") == 1)
            Lvl2Carlocks[1].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp32") == 1)
            Lvl2Carlocks[2].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp33") == 1)
            Lvl2Carlocks[3].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp34") == 1)
            Lvl2Carlocks[4].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp35") == 1)
            Lvl2Carlocks[5].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp36") == 1)
            Lvl2Carlocks[6].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp37") == 1)
            Lvl2Carlocks[7].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp38") == 1)
            Lvl2Carlocks[8].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp39") == 1)
            Lvl2Carlocks[9].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp40") == 1)
            Lvl2Carlocks[10].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp41") == 1)
            Lvl2Carlocks[11].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp42") == 1)
            Lvl2Carlocks[12].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp43") == 1)
            Lvl2Carlocks[13].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp44") == 1)
            Lvl2Carlocks[14].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp45") == 1)
            Lvl2Carlocks[15].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp46") == 1)
            Lvl2Carlocks[16].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp47") == 1)
            Lvl2Carlocks[17].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp48") == 1)
            Lvl2Carlocks[18].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp49") == 1)
            Lvl2Carlocks[19].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp50") == 1)
            Lvl2Carlocks[20].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp51") == 1)
            Lvl2Carlocks[21].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp52") == 1)
            Lvl2Carlocks[22].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp53") == 1)
            Lvl2Carlocks[23].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp54") == 1)
            Lvl2Carlocks[24].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp55") == 1)
            Lvl2Carlocks[25].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp56") == 1)
            Lvl2Carlocks[26].SetActive(false);
        if (PlayerPrefs.GetInt("LvlComp57") == 1)
            Lvl2Carlocks[27].SetActive(false);
        //-----------------------------------3rd scene----------------------------
        if (PlayerPrefs.GetInt("LvlCompScene0") == 1)
            Lvl3Carlocks[0].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene1") == 1)
            Lvl3Carlocks[1].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene2") == 1)
            Lvl3Carlocks[2].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene3") == 1)
            Lvl3Carlocks[3].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene4") == 1)
            Lvl3Carlocks[4].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene5") == 1)
            Lvl3Carlocks[5].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene6") == 1)
            Lvl3Carlocks[6].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene7") == 1)
            Lvl3Carlocks[7].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene8") == 1)
            Lvl3Carlocks[8].SetActive(false);
        // This completion flag also removes SpeedyModeLock, the same condition that ShowSpeedyMode
        // checks.
        if (PlayerPrefs.GetInt("LvlCompScene9") == 1)
        { Lvl3Carlocks[9].SetActive(false); SpeedyModeLock.SetActive(false); }
        if (PlayerPrefs.GetInt("LvlCompScene10") == 1)
            Lvl3Carlocks[10].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene11") == 1)
            Lvl3Carlocks[11].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene12") == 1)
            Lvl3Carlocks[12].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene13") == 1)
            Lvl3Carlocks[13].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene14") == 1)
            Lvl3Carlocks[14].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene15") == 1)
            Lvl3Carlocks[15].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene16") == 1)
            Lvl3Carlocks[16].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene17") == 1)
            Lvl3Carlocks[17].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene18") == 1)
            Lvl3Carlocks[18].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene19") == 1)
            Lvl3Carlocks[19].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene20") == 1)
            Lvl3Carlocks[20].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene21") == 1)
            Lvl3Carlocks[21].SetActive(false);
        if (PlayerPrefs.GetInt("LvlCompScene22") == 1)
            Lvl3Carlocks[22].SetActive(false);
        Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
        // Shows only the last selected car and marks its "Car"+i flag as 1. The "Car" flags of the
        // other cars are left unchanged here.
        for (int i = 0; i < Cars.Length; i++)
        {
            if (PlayerPrefs.GetInt("LastSelectedCar") == i)
            {
                PlayerPrefs.SetInt("Car" + i, 1);
                Cars[i].SetActive(true);
            }
            else
            {
                Cars[i].SetActive(false);
            }
        }


        // "Vib" 0 shows Vibrationbtnsprite[0] and "Vib" 1 shows index 1, the same pairing that
        // VibrationBtn writes.
        if (PlayerPrefs.GetInt("Vib") == 0)
        {
            VibrationBtnImg.sprite = Vibrationbtnsprite[0];
        }
        else
        {
            VibrationBtnImg.sprite = Vibrationbtnsprite[1];
        }

        // Music uses the reverse pairing: "Music" 0 means audio on with Musicbtnsprite[1], and 1
        // means AudioListener is paused with sprite 0.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            MusicBtnImg.sprite = Musicbtnsprite[1];
            AudioListener.pause = false;
        }
        else
        {
            MusicBtnImg.sprite = Musicbtnsprite[0];
            AudioListener.pause = true;
        }
        if (PlayerPrefs.GetInt("Controls") == 0)
        {
            ControlSelected[1].SetActive(false);
            ControlSelected[0].SetActive(true);
        }
        else
        {
            ControlSelected[1].SetActive(true);
            ControlSelected[0].SetActive(false);
        }
    }
    /// <summary>
    /// Opens the Level3 list only when "LvlComp9" is 1. Otherwise it shows the lock message and
    /// leaves the mode panel open.
    /// </summary>
    public void ShowHurdelMode()
    {
        if (PlayerPrefs.GetInt("LvlComp9") != 1)
        {
            HurdelModeLockMsg.SetActive(true);
        }
        else
        {
            ModePanel.SetActive(false);
            Level3.SetActive(true);
        }

    }
    /// <summary>
    /// Same pattern as ShowHurdelMode, but gated on "LvlCompScene9" and opening the Level2 list.
    /// </summary>
    public void ShowSpeedyMode()
    {
        if (PlayerPrefs.GetInt("LvlCompScene9") != 1)
        {
            SpeedyModeLockMsg.SetActive(true);
        }
        else
        {
            ModePanel.SetActive(false);
            Level2.SetActive(true);
        }
    }
    /// <summary>
    /// Level 0 always loads. Any other level i loads only if "LvlComp"+(i-1) is 1; for example, i =
    /// 5 needs "LvlComp4". SceneManager.LoadScene does not stop this method, so the loading screen
    /// is still activated after the call.
    /// </summary>
    public void Lvl(int i)
    {
        if (i == 0)
        {
            LvlNumber = i;
            SceneManager.LoadScene("Scene1");
             Loadingscreen.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("LvlComp" + (i - 1)) == 1)
        {
            LvlNumber = i;
            SceneManager.LoadScene("Scene1");
            Loadingscreen.SetActive(true);
        }
        // "ModeName" is written even when the level is locked and no scene loads.
        PlayerPrefs.SetString("ModeName", "traffic mode_");

    }
    /// <summary>
    /// The first level of this list is number 30 and needs no flag. Level 31 needs "LvlComp30", and
    /// so on, with LvlNumber keeping the raw number 30 and up.
    /// </summary>
    public void Lvl_For_Sec_Scene(int i)
    {
        if (i == 30)
        {
            LvlNumber = i;
            SceneManager.LoadScene("Scene2");
            Loadingscreen.SetActive(true);
        }

       else if (PlayerPrefs.GetInt("LvlComp" + (i - 1)) == 1)
        {
            LvlNumber = i;
            SceneManager.LoadScene("Scene2");
            Loadingscreen.SetActive(true);
        }
        PlayerPrefs.SetString("ModeName", "speedy mode_");
    }
    /// <summary>
    /// Same gate as Lvl, but on "LvlCompScene" keys and loading Scene3. Level 0 is free, and level
    /// i needs "LvlCompScene"+(i-1).
    /// </summary>
    public void Lvl_For_third_Scene(int i)
    {
        if (i == 0)
        {
            LvlNumber = i;
            SceneManager.LoadScene("Scene3");
             Loadingscreen.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("LvlCompScene" + (i - 1)) == 1)
        {
            LvlNumber = i;
            SceneManager.LoadScene("Scene3");
             Loadingscreen.SetActive(true);
        }
        PlayerPrefs.SetString("ModeName", "hurdel mode_");
    }

    /// <summary>
    /// Moves to the next car with wrap-around. With 16 cars, carNu 15 becomes 16 and then resets to
    /// 0. Only the car at carNu is activated and priced.
    /// </summary>
    public void NextCar()
    {
        carNu++;
        if (carNu > Cars.Length - 1)
            carNu = 0;

        for (int i = 0; i < Cars.Length; i++)
        {
            if (carNu == i)
            {
                ShowCarPrice(i);
                // Only an owned car ("CarNu"+n is 1) becomes LastSelectedCar. Browsing onto a
                // locked car shows it with its price but keeps the previous selection saved.
                if (PlayerPrefs.GetInt("CarNu" + carNu) == 1)
                {
                    PlayerPrefs.SetInt("Car" + i, 1);
                    print("Value of i: " + carNu);
                    PlayerPrefs.SetInt("LastSelectedCar", carNu);
                }
                else
                {
                    PlayerPrefs.SetInt("Car" + i, 0);
                }
                Cars[i].SetActive(true);
            }
            else
            {
                Cars[i].SetActive(false);
            }
        }
        print("Value of CarNU: " + carNu);
    }

    /// <summary>
    /// Mirror of NextCar. carNu 0 becomes -1 and then wraps to Cars.Length-1.
    /// </summary>
    public void PreviousCar()
    {
        carNu--;
        if (carNu < 0)
            carNu = Cars.Length - 1;

        for (int i = 0; i < Cars.Length; i++)
        {
            if (carNu == i)
            {
                ShowCarPrice(i);
                if (PlayerPrefs.GetInt("CarNu" + carNu) == 1)
                {
                    PlayerPrefs.SetInt("Car" + i, 1);
                    PlayerPrefs.SetInt("LastSelectedCar", carNu);
                }
                else
                {
                    PlayerPrefs.SetInt("Car" + i, 0);
                }
                Cars[i].SetActive(true);
            }
            else
            {
                Cars[i].SetActive(false);
            }
        }
        print("Value of CarNU: " + carNu);
    }
    /// <summary>
    /// Charges Car_Actual_Prize for the car at carNu, so it depends on ShowCarPrice having run for
    /// that same car, as NextCar, PreviousCar and ShowGarage do. For example, with 7000 money and
    /// car 2 priced at 6000, the car becomes owned and selected and 1000 is left. With 5000, only
    /// CashNotEnough appears.
    /// </summary>
    public void Buy()
    {
        if (PlayerPrefs.GetInt("Money") >= Car_Actual_Prize)
        {
            buyBtn.SetActive(false);
            PlayerPrefs.SetInt("Car" + carNu, 1);
            PlayerPrefs.SetInt("CarNu" + carNu, 1);
            PlayerPrefs.SetInt("LastSelectedCar", carNu);
            Locks.SetActive(false);
            price.SetActive(false);
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Car_Actual_Prize);
            Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
        }
        else
        {
            CashNotEnough.SetActive(true);
        }
    }

    /// <summary>
    /// The parameter hides the static carNu, so the price shown depends only on the argument. Cars
    /// 1 to 15 have fixed prices when not owned. Owned cars and car 0 hide the price UI. Any other
    /// index changes neither the UI nor Car_Actual_Prize.
    /// </summary>
    void ShowCarPrice(int carNu)
    {
        // Car 0 has no price. Because the next check starts a new if chain, it falls through the
        // rest with no further effect.
        if (carNu == 0)
        {
            Hide_Price_and_Buy_Button();
        }
        if (carNu == 1)
        {
            //SportsCar
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "2000";
                Car_Actual_Prize = 2000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 2)
        {
            //Mercedes
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "6000";
                Car_Actual_Prize = 6000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 3)
        {
            //yellow muscle car
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "9000";
                Car_Actual_Prize = 9000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 4)
        {
            //white ferrari
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "12000";
                Car_Actual_Prize = 12000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 5)
        {
            //black mercides
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "16000";
                Car_Actual_Prize = 16000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 6)
        {
            //white chevrolete
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "20000";
                Car_Actual_Prize = 20000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 7)
        {
            //Black car
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "24000";
                Car_Actual_Prize = 24000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 8)
        {
            //white chevrolete
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "28000";
                Car_Actual_Prize = 28000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 9)
        {
            //jeep
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "35000";
                Car_Actual_Prize = 35000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 10)
        {
            // burgervan

            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "50000";
                Car_Actual_Prize = 50000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 11)
        {
            // cartoonish

            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "65000";
                Car_Actual_Prize = 65000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 12)
        {
            // pickup

            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "70000";
                Car_Actual_Prize = 70000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 13)
        {
            // minipajero

            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "80000";
                Car_Actual_Prize = 80000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 14)
        {
            // van

            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "90000";
                Car_Actual_Prize = 90000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
        else if (carNu == 15)
        {
            if (PlayerPrefs.GetInt("CarNu" + carNu) == 0)
            {
                Show_Price_and_Buy_Button();
                CarPrice.text = "99000";
                Car_Actual_Prize = 99000;
            }
            else
            {
                Hide_Price_and_Buy_Button();
            }
        }
    }
    /// <summary>
    /// Redisplays the car at the current carNu without moving it. It applies the same ownership
    /// rule as NextCar: an owned car becomes LastSelectedCar, and an unowned one gets its "Car"
    /// flag cleared.
    /// </summary>
    public void ShowGarage()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            if (i == carNu)
            {
                ShowCarPrice(i);
                Cars[i].SetActive(true);
                if (PlayerPrefs.GetInt("CarNu" + carNu) == 1)
                {
                    PlayerPrefs.SetInt("Car" + i, 1);
                    print("Value of i: " + carNu);
                    PlayerPrefs.SetInt("LastSelectedCar", carNu);
                }
                else
                {
                    PlayerPrefs.SetInt("Car" + i, 0);
                }

            }
            else
            {
                Cars[i].SetActive(false);
            }
        }
        print("Value of CarNU: " + carNu);
    }

    /// <summary>
    /// Leaving the garage drops any unowned car being browsed. Only LastSelectedCar is shown with
    /// its "Car" flag set to 1, and every other car's flag is set to 0. The static carNu is left
    /// where browsing stopped.
    /// </summary>
    public void BackFromGarage()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            if (PlayerPrefs.GetInt("LastSelectedCar") == i)
            {
                PlayerPrefs.SetInt("Car" + i, 1);
                Cars[i].SetActive(true);
            }
            else
            {
                PlayerPrefs.SetInt("Car" + i, 0);
                Cars[i].SetActive(false);
            }

        }

    }
    #region Buttons_Locks

    /// <summary>
    /// Shows all four purchase widgets together. The Hide method below turns off the same four.
    /// </summary>
    void Show_Price_and_Buy_Button()
    {
        Locks.SetActive(true);
        CarPrice.gameObject.SetActive(true);
        buyBtn.SetActive(true);
        price.SetActive(true);
    }

    void Hide_Price_and_Buy_Button()
    {
        Locks.SetActive(false);
        CarPrice.gameObject.SetActive(false);
        buyBtn.SetActive(false);
        price.SetActive(false);
    }

    #endregion

    /// <summary>
    /// The current state is read from the shown sprite, not from PlayerPrefs. Sprite index 1 means
    /// audio is on, so pressing the button pauses audio and stores "Music" 1. Any other sprite
    /// turns audio back on.
    /// </summary>
    public void MusicBtn()
    {
        if (MusicBtnImg.sprite == Musicbtnsprite[1])
        {
            MusicBtnImg.sprite = Musicbtnsprite[0];
            PlayerPrefs.SetInt("Music", 1);
            AudioListener.pause = true;
        }
        else
        {
            MusicBtnImg.sprite = Musicbtnsprite[1];
            PlayerPrefs.SetInt("Music", 0);
            AudioListener.pause = false;
        }
    }

    /// <summary>
    /// Toggles between the two vibration sprites and stores the new sprite index as "Vib", the
    /// value Start reads back.
    /// </summary>
    public void VibrationBtn()
    {
        if (VibrationBtnImg.sprite == Vibrationbtnsprite[1])
        {
            VibrationBtnImg.sprite = Vibrationbtnsprite[0];
            PlayerPrefs.SetInt("Vib", 0);

        }
        else
        {
            VibrationBtnImg.sprite = Vibrationbtnsprite[1];
            PlayerPrefs.SetInt("Vib", 1);
        }
    }

    /// <summary>
    /// Each branch handles one combination of separate-pack purchases with "PurchaseCarPackFull" at
    /// 0. It shows one offer panel and hides the buy buttons of the packs already owned. With no
    /// pack bought, all three bought, or the full pack bought, no branch matches and nothing
    /// changes. For example, packs 1 and 2 bought shows CarPackages[2] and hides both of their
    /// button sets.
    /// </summary>
    public void ShowCarPackages()
    {
        if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2") == 0 && PlayerPrefs.GetInt("PurchaseCarPack3") == 0 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
        {
            CarPackages[0].SetActive(false);
            CarPackages[2].SetActive(false);
            CarPackages[3].SetActive(false);
            CarPackages[1].SetActive(true);
            for (int i = 0; i < CarPack1btn.Length; i++)
            {
                CarPack1btn[i].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("PurchaseCarPack1") == 0 && PlayerPrefs.GetInt("PurchaseCarPack2") == 1 && PlayerPrefs.GetInt("PurchaseCarPack3") == 0 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
        {
            CarPackages[0].SetActive(true);
            CarPackages[1].SetActive(false);
            CarPackages[2].SetActive(false);
            CarPackages[3].SetActive(false);
            for (int i = 0; i < CarPack2btn.Length; i++)
            {
                CarPack2btn[i].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("PurchaseCarPack1") == 0 && PlayerPrefs.GetInt("PurchaseCarPack2") == 0 && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
        {
            CarPackages[0].SetActive(true);
            CarPackages[2].SetActive(false);
            CarPackages[1].SetActive(false);
            CarPackages[3].SetActive(false);
            for (int i = 0; i < CarPack3btn.Length; i++)
            {
                CarPack3btn[i].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2") == 1 && PlayerPrefs.GetInt("PurchaseCarPack3") == 0 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
        {
            CarPackages[0].SetActive(false);
            CarPackages[2].SetActive(true);
            CarPackages[1].SetActive(false);
            CarPackages[3].SetActive(false);
            for (int i = 0; i < CarPack1btn.Length; i++)
            {
                CarPack1btn[i].SetActive(false);
            }
            for (int i = 0; i < CarPack2btn.Length; i++)
            {
                CarPack2btn[i].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1 && PlayerPrefs.GetInt("PurchaseCarPack2") == 0 && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
        {
            CarPackages[0].SetActive(false);
            CarPackages[1].SetActive(true);
            CarPackages[2].SetActive(false);
            CarPackages[3].SetActive(false);
            for (int i = 0; i < CarPack1btn.Length; i++)
            {
                CarPack1btn[i].SetActive(false);
            }
            for (int i = 0; i < CarPack3btn.Length; i++)
            {
                CarPack3btn[i].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("PurchaseCarPack1") == 0 && PlayerPrefs.GetInt("PurchaseCarPack2") == 1 && PlayerPrefs.GetInt("PurchaseCarPack3") == 1 && PlayerPrefs.GetInt("PurchaseCarPackFull") == 0)
        {
            CarPackages[0].SetActive(true);
            CarPackages[1].SetActive(false);
            CarPackages[2].SetActive(false);
            CarPackages[3].SetActive(false);
            for (int i = 0; i < CarPack2btn.Length; i++)
            {
                CarPack2btn[i].SetActive(false);
            }
            for (int i = 0; i < CarPack3btn.Length; i++)
            {
                CarPack3btn[i].SetActive(false);
            }
        }

    }

    /// <summary>
    /// Selecting touch stores "Controls" 1 and moves the marker to index 1. ButtonControls below
    /// stores 0 and marks index 0.
    /// </summary>
    public void TouchControls()
    {
        PlayerPrefs.SetInt("Controls", 1);
        ControlSelected[1].SetActive(true);
        ControlSelected[0].SetActive(false);

    }

    public void ButtonControls()
    {
        PlayerPrefs.SetInt("Controls", 0);
        ControlSelected[1].SetActive(false);
        ControlSelected[0].SetActive(true);
    }

    /// <summary>
    /// Marks every car from 1 to Cars.Length-1 as owned. Car 0 is skipped, as it is in every pack.
    /// The garage UI is not refreshed, so the change shows the next time ShowCarPrice runs.
    /// </summary>
    public void PurchaseCarPackFull()
    {
        for (int i = 1; i < Cars.Length; i++)
        {
            PlayerPrefs.SetInt("CarNu" + (i), 1);
        }
        PlayerPrefs.SetInt("PurchaseCarPackFull", 1);
    }

    /// <summary>
    /// Pack 1 covers cars 1 to 4, pack 2 cars 5 to 8 (below), and pack 3 cars 9 to 15. Together
    /// they cover every car that ShowCarPrice gives a price.
    /// </summary>
    public void PurchaseCarPack1()
    {
        for (int i = 1; i < 5; i++)
        {
            PlayerPrefs.SetInt("CarNu" + (i), 1);
        }
        PlayerPrefs.SetInt("PurchaseCarPack1", 1);
    }

    public void PurchaseCarPack2()
    {
        for (int i = 5; i < 9; i++)
        {
            PlayerPrefs.SetInt("CarNu" + (i), 1);
        }
        PlayerPrefs.SetInt("PurchaseCarPack2", 1);
    }

    public void PurchaseCarPack3()
    {
        for (int i = 9; i < 16; i++)
        {
            PlayerPrefs.SetInt("CarNu" + (i), 1);
        }
        PlayerPrefs.SetInt("PurchaseCarPack3", 1);
    }

    #region Codes

    /// <summary>
    /// Adds 20000 to the saved money and refreshes the coin text right away. Very large totals
    /// could overflow the int that PlayerPrefs stores.
    /// </summary>
    public void TwentyThousands()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 20000);
        Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
    }

    /// <summary>
    /// Each method in this region sets its own named flag and marks one car number as owned. They
    /// do not refresh the garage display.
    /// </summary>
    public void FormulaCar()
    {
        PlayerPrefs.SetInt("Formula_Car", 1);
        PlayerPrefs.SetInt("CarNu1", 1);
    }

    public void RedBenz()
    {
        PlayerPrefs.SetInt("RedBenz", 1);
        PlayerPrefs.SetInt("CarNu2", 1);
    }

    /// <summary>
    /// This method is static, unlike the others in the region, so it can be called without a
    /// ControllingLvls instance in the scene.
    /// </summary>
    public static void YellowMuscleCar()
    {
        PlayerPrefs.SetInt("YellowMuscleCar", 1);
        PlayerPrefs.SetInt("CarNu3", 1);
    }

    public void WhiteFerrari()
    {
        PlayerPrefs.SetInt("WhiteFerrari", 1);
        PlayerPrefs.SetInt("CarNu4", 1);
    }

    public void BlackMercides()
    {
        PlayerPrefs.SetInt("BlackMercides", 1);
        PlayerPrefs.SetInt("CarNu5", 1);
    }

    public void WhiteChevorlete()
    {
        PlayerPrefs.SetInt("WhiteChevorlete", 1);
        PlayerPrefs.SetInt("CarNu6", 1);
    }

    public void BlackCar()
    {
        PlayerPrefs.SetInt("BlackCar", 1);
        PlayerPrefs.SetInt("CarNu7", 1);
    }

    public void WhiteChevorlete2()
    {
        PlayerPrefs.SetInt("WhiteChevorlete2", 1);
        PlayerPrefs.SetInt("CarNu8", 1);
    }

    public void jeep()
    {
        PlayerPrefs.SetInt("jeep", 1);
        PlayerPrefs.SetInt("CarNu9", 1);
    }

    public void Burgervan()
    {
        PlayerPrefs.SetInt("Burgervan", 1);
        PlayerPrefs.SetInt("CarNu10", 1);
    }

    public void cartoonish()
    {
        PlayerPrefs.SetInt("cartoonish", 1);
        PlayerPrefs.SetInt("CarNu11", 1);
    }

    public void PickUp()
    {
        PlayerPrefs.SetInt("PickUp", 1);
        PlayerPrefs.SetInt("CarNu12", 1);
    }

    public void MiniPajero()
    {
        PlayerPrefs.SetInt("MiniPajero", 1);
        PlayerPrefs.SetInt("CarNu13", 1);
    }

    public void Van()
    {
        PlayerPrefs.SetInt("Van", 1);
        PlayerPrefs.SetInt("CarNu14", 1);
    }
    #endregion
}
