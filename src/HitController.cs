/*
 * Reacts to the player car's physics contacts and, each frame, pulls the car's local position and
 * rotation back within limits that depend on the active scene's name. In Scene2 the limits also
 * depend on GM.RighttoleftDest. Collisions and triggers are matched by the other object's name or
 * tag. Hazards lower GM.Hits and raise CarHit at zero, pickups call GameManager methods, and named
 * trigger volumes switch cameras, show tap hints or run customer pick-up and drop steps. Delayed
 * follow-ups are started with Invoke by method name, so renaming those methods silently stops
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HitController : MonoBehaviour
{
    /// <summary>
    /// CarHit turns true once GM.Hits is zero or less. CustomerPickbool stays true from a customer
    /// or release trigger until its delayed reset 1 or 1.8 s later. ControllingPos blocks the
    /// Scene2 clamp for 0.1 s after it fires.
    /// </summary>
    public bool CarHit, CustomerPickbool, LevelCompl, MakingZero2, ControllingPos, LevelCompleteBool;
    public Animator Customer1, CustomerDrop;
    /// <summary>
    /// PickPoints needs at least two entries: index 0 is hidden by CustomerPicker and index 1 by
    /// CustomerDroper.
    /// </summary>
    public GameObject[] PickPoints, TyreTrails; 
    public GameObject CompleteParticles, HitParticle,Hand, ReleaseBtn, ShowCars, CoinCollectParticle, BackLights, Nitro;
    public RapidInputDemo PlayerCar;
    public GameManager GM;
    public ControllingPlaeyr PlayerController;
    public CamShakeeffect ShakeCamera;

    // Start is called before the first frame update
    void Start()
    {
        ShakeCamera = FindObjectOfType<CamShakeeffect>();
        MakingZero2 = true;
        ControllingPos = true;
        // Update in Scene2 and both contact handlers dereference GM, so a GameManager must exist
        // in the scene.
        GM = FindObjectOfType<GameManager>();
        CarHit = false;
        CustomerPickbool = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(SceneManager.GetActiveScene().name == "Scene1" || SceneManager.GetActiveScene().name == "Scene3")
        {
            // Quaternion components are not Euler angles: x stays within -1..1, so the -7 degree
            // limit is compared as the x of that rotation.
            if (transform.localRotation.x > 0.05f || transform.localRotation.x < Quaternion.Euler(-7f, 0, 0).x)
            {
                MakingRotationZero();
            }

            // Any x drift beyond 0.02 either way resets x and z together. For example, x = 0.03
            // gives (0, y, 0).
            if (transform.localPosition.x > 0.02f || transform.localPosition.x < -0.02f)
            {
                ControllingPositionForFirstLevels();
            }


            // Z is allowed only between -0.0001 and 0, so any forward z drift snaps back at once.
            if (transform.localPosition.z > 0 || transform.localPosition.z < -0.0001f)
            {
                ControllingPositionForFirstLevels();
            }
        }

        // Keeps the car on one side of the lane. Going right to left, an x of -0.081 or below
        // snaps to -0.08. Otherwise an x above 0.081 snaps to 0.08.
        if(SceneManager.GetActiveScene().name == "Scene2")
        {
            if (GM.RighttoleftDest)
            {
                if (transform.localPosition.x <= -0.081f && ControllingPos)
                {
                    ControllPostion();
                }
                
                // A yaw component of the wrong sign resets the whole rotation, tilt included.
                if (transform.localRotation.y < 0)
                {
                    MakingRotationZero();
                }
            }

            if (!GM.RighttoleftDest)
            {
                if (transform.localPosition.x > 0.081f && ControllingPos)
                {
                    ControllPostion();
                }
                if (transform.localRotation.y > 0)
                {
                    MakingRotationZero();
                }
            }
        }
    }

    void ControllingPositionForFirstLevels()
    {
        // Y is kept so that vertical movement such as jumps or falling is left alone.
        transform.localPosition = new Vector3(0, transform.localPosition.y, 0);
    }


    /// <summary>
    /// Clearing ControllingPos before the snap means Update cannot call this again until
    /// MakeControllingPosTrue runs 0.1 s later.
    /// </summary>
    void ControllPostion()
    {
        if(SceneManager.GetActiveScene().name == "Scene2")
        {
            if(!GM.RighttoleftDest)
            {
                ControllingPos = false;
                transform.localPosition = new Vector3(0.08f, transform.localPosition.y, 0);
                // Re-enables the clamp after 0.1 s.
                Invoke("MakeControllingPosTrue", 0.1f);
            }

            if(GM.RighttoleftDest)
            {
                ControllingPos = false;
                transform.localPosition = new Vector3(-0.08f, transform.localPosition.y, 0);
                Invoke("MakeControllingPosTrue", 0.1f);
            }
        }
    }

    void MakeControllingPosTrue()
    {
        ControllingPos = true;
    } 

    /// <summary>
    /// Sets an identity rotation only in Scene1 and Scene2. A Scene3 call from Update leaves the
    /// rotation unchanged.
    /// </summary>
    void MakingRotationZero()
    {
        if (SceneManager.GetActiveScene().name == "Scene1")
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else if (SceneManager.GetActiveScene().name == "Scene2")
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }

    void OnCollisionEnter(Collision col)
    {
        // Names must match exactly, so a renamed or cloned AI car such as "AI(Clone)" is ignored.
        if(col.gameObject.name == "AI" || col.gameObject.name == "AI2" || col.gameObject.name == "AI3" || col.gameObject.name == "AI4" || col.gameObject.name == "AI5")
        {
            // Deactivating the AI car keeps one contact from being counted on later frames.
            col.gameObject.SetActive(false);
            GM.Hits--;
            GM.HitsNu.text = GM.Hits.ToString();
            // For example, Hits 1 becomes 0, the counter text shows 0 and CarHit becomes true.
            // Values below zero also count.
            if (GM.Hits <= 0)
            {
                CarHit = true;
            }
            // Turning the particle object off and then on restarts its effect even while it is
            // still playing.
            HitParticle.SetActive(false);
            HitParticle.SetActive(true);
            if (PlayerPrefs.GetInt("Vib") == 1)
            {
                Handheld.Vibrate();
            }
            GM.Carhit.Play();
            // Only enables the shake; nothing in this class turns it off again.
            ShakeCamera.enabled = true;
        }
    }

    /// <summary>
    /// The first if/else chain handles pickups, hazards and turns. The second chain is separate, so
    /// one collider can match a branch in each.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "RocketBox")
        {
            GM.ShowRocket();
            CoinCollectParticle.SetActive(false);
            CoinCollectParticle.SetActive(true);
            col.gameObject.SetActive(false);
        }
        else if (col.gameObject.tag == "BoosterBox")
        {
            GM.ShowBooster();
            CoinCollectParticle.SetActive(false);
            CoinCollectParticle.SetActive(true);
            col.gameObject.SetActive(false);
        }
        else if (col.gameObject.name == "Coin")
        {
            col.gameObject.SetActive(false);
            CoinCollectParticle.SetActive(false);
            CoinCollectParticle.SetActive(true);
            GM.Coins();
        }
        else if(col.name == "Horn")
        {
            GM.Hornhit.Play();
        }
        else if (col.gameObject.tag == "Cone")
        {
            // The cone is not deactivated, so each new entry into it costs another hit.
            GM.Hits--;
            GM.HitsNu.text = GM.Hits.ToString();
            if (GM.Hits <= 0)
            {
                CarHit = true;
            }
            GM.Carhit.Play();
            HitParticle.SetActive(false);
            HitParticle.SetActive(true);
            ShakeCamera.enabled = true;
            if (PlayerPrefs.GetInt("Vib") == 1)
            {
                Handheld.Vibrate();
            }
        }
        else if (col.gameObject.tag == "Percent")
        {
            GM.PercentHit();
            col.gameObject.SetActive(false);
        }
        else if(col.name == "turn45")
        {
            GM.Turn45Left();
        }
        else if(col.name == "turn90")
        {
            GM.Turn90Left();
        }
        else if (col.name == "turn111")
        {
            GM.Turn111Left();
        }

        // Plays the pick-up animation and hides the pick point. One second later
        // MakingCustomerPickfalse hides both customer objects and clears the flag.
        if (col.gameObject.name == "CustomerPicker")
        {
            CustomerPickbool = true;
            Customer1.enabled = true;
            PickPoints[0].SetActive(false);

            Invoke("MakingCustomerPickfalse", 1f);
        }
        else if (col.gameObject.name == "CustomerDroper")
        {
            CustomerPickbool = true;
            PickPoints[1].SetActive(false);
            // The drop customer is shown at 0.5 s and hidden again at 1 s by
            // MakingCustomerPickfalse.
            Invoke("ShowingDropCustomer", 0.5f);

            Invoke("MakingCustomerPickfalse", 1f);
        }

        else if (col.name == "LevelComplete")
        {
            // LevelCompleteBool is set at once, while LevelCompl follows 0.7 s later, after the
            // particles have started.
            LevelCompleteBool = true;
            CompleteParticles.SetActive(true);
            Invoke("MakingLevelCompl", 0.7f);
        }

        else if (col.name == "JumpController")
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else if(col.name == "MakingCarGoFast")
        {
            // Sets the bonus to 15. It is not reset anywhere in this class.
            PlayerCar.addSpeed = 15;
        }

        else if(col.name == "RocksController")
        {
            GM.ShowingRocks();
        }
        else if(col.name == "CameraSwitcher")
        {
            GM.CameraSwitcher();
        }
        else if(col.name == "CameraSwitcher2")
        {
            GM.CameraSwitcherBack();
        }
        else if (col.name == "CameraSwitcher3")
        {
            GM.CameraSwitcherLvl20();
        }
        else if (col.name == "CameraSwitcher4")
        {
            GM.CameraSwitcherBackLvl20();
        }
        else if (col.name == "CameraSwitcher5")
        {
            // CameraSwitcher5 and CameraSwitcher6 reuse the Lvl20 switch and switch-back.
            GM.CameraSwitcherLvl20();
        }
        else if (col.name == "CameraSwitcher6")
        {
            GM.CameraSwitcherBackLvl20();
        }
        else if (col.name == "CameraSwitcher7")
        {
            GM.CameraSwitcherLvl25();
        }
        else if(col.name == "CameraSwitcherToLastCam")
        {
            GM.CameraSwitchToLastCam();
        }
        else if (col.name == "CameraSwitcherToLastCamBack")
        {
            GM.CameraSwitchToLastCamback();
        }
        else if (col.name == "CameraSwitcher7back")
        {
            GM.CameraSwitcherBackLvl25();
        }


        else if(col.name == "ShowLeftTap")
        {
            // Tap hints appear only when the saved Controls preference is 1.
            if(PlayerPrefs.GetInt("Controls") == 1)
            {
                GM.ShowTap();
            }
        }
        else if (col.name == "ShowRightTap")
        {
            if (PlayerPrefs.GetInt("Controls") == 1)
            {
                GM.ShowTapRight();
            }
        }

        else if(col.name == "ReleaseBtn")
        {
            // Fires once at most, because the trigger object is deactivated. It needs both the
            // static car-moving flag and Controls set to 1.
            if(GameManager.CarMovingBtnPressed)
            {
                if (PlayerPrefs.GetInt("Controls") == 1)
                {
                    CustomerPickbool = true;
                    col.gameObject.SetActive(false);
                    GM.Show_DontShow_Btn();
                    Invoke("MakingCustomerPickfalse2", 1.8f);
                }
            }
        }

        else if(col.name == "RotateLeft180")
        {
            PlayerController.Rotateleft180bool = true;
        }

        else if(col.name == "Pedestrian")
        {
            col.gameObject.GetComponent<PedestrianController>().ShowPedestrian();
        }
    }

    void ShowingDropCustomer()
    {
        CustomerDrop.gameObject.SetActive(true);
    }
    void MakingLevelCompl()
    {
        LevelCompl = true;
    }

    void MakingCustomerPickfalse()
    {
        if (SceneManager.GetActiveScene().name == "Scene1")
        {
            // In Scene1 levels 0 and 1 the tap button comes back after a customer step, unless the
            // car is already moving.
            if (ControllingLvls.LvlNumber == 0 || ControllingLvls.LvlNumber == 1)
            {
                if (!GameManager.CarMovingBtnPressed)
                {
                    GM.ShowTapBtn.SetActive(true);
                }
            }
        }
        Customer1.gameObject.SetActive(false);
        CustomerDrop.gameObject.SetActive(false);
        CustomerPickbool = false;

    }

    /// <summary>
    /// Ends the 1.8 s release window: it hides the do-not-press prompt and offers the tap button
    /// again if the car is stopped.
    /// </summary>
    void MakingCustomerPickfalse2()
    {
        GM.Dont_Press_Btn.SetActive(false);
        CustomerPickbool = false;
        if(!GameManager.CarMovingBtnPressed)
        {
            GM.ShowTapBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Back lights are on only while GameManager.CarMovingBtnPressed is false.
    /// </summary>
    public void ShowingBackLigths()
    {
        if(!GameManager.CarMovingBtnPressed)
        {
            BackLights.SetActive(true);
        }
        else
        {
            BackLights.SetActive(false);
        }
    }
}
