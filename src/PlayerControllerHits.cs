/*
 * Animates the player car's sideways sway and reacts to what it touches. Once GameStartbool is
 * true, Update slides InnerCar between local x -0.2 and 0.2, chosen by RightBool together with the
 * shared GM.RighttoleftDest flag. While sliding it leans the mesh, steers the front tyres and
 * shows skid marks, and it spins all four wheels every frame. Collisions with AI cars set CarHit.
 * Named triggers ask GM for tap hints, schedule level completion, or run a timed chain of GM skid
 * flags through Invoke.
 */
using UnityEngine;

public class PlayerControllerHits : MonoBehaviour {


    public float Speed_For_Changing_Direction;
    public float Speed_for_Changing_Lane;

    public Transform InnerCar;

    public Transform RightTyre;
    public Transform LeftTyre;

    public Transform BackLeft;
    public Transform BackRight;


    public bool RightBool;
    public bool Rotateleft180bool;
    public bool GameStartbool;
    public bool CarHit;
    public bool LevelCompl;

    public GameObject TapShow;
    public GameObject TapShowRight;


    public GameObject HitParticle;
    public GameObject CompleteParticles;

    public GameObject RigthTyreSkidMark;
    public GameObject LeftTyreSkidMark;

    public GameManagerForNewMode GM;


    /// <summary>
    /// Fixed lerp rate for the lean and steering easing. At 10 with a 0.02 s frame, each call
    /// closes 20% of the remaining angle.
    /// </summary>
    float speed =10 ;


    public PlayerController playerControls;

	// Use this for initialization
	void Start () {
        GameStartbool = false;

        // Update and the trigger handlers read GM, so the scene needs a GameManagerForNewMode
        // before they run.
        GM = FindObjectOfType<GameManagerForNewMode>();
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "AI" || col.gameObject.name == "AI2" || col.gameObject.name == "AI3")
        {
            CarHit = true;

            // Turning the effect off and on again restarts it, so a second hit replays it even
            // while it is still active.
            HitParticle.SetActive(false);
            HitParticle.SetActive(true);

            // PlayerPrefs.GetInt returns 0 for a missing key, so vibration stays off until "Vib"
            // is stored as 1.
            if (PlayerPrefs.GetInt("Vib") == 1)
            {
                Handheld.Vibrate();
            }


            col.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {

        if (GameStartbool)
        {

            if (RightBool)
            {
                // A step happens only while x > -0.2 and GM.RighttoleftDest is false. Each frame x
                // drops by deltaTime * Speed_For_Changing_Direction, so at 2 with 0.02 s frames
                // the car moves 0.04 per frame and travels from 0.2 in about ten frames.
                if (InnerCar.localPosition.x > -0.2f && !GM.RighttoleftDest)
                {
                    Vector3 temp = InnerCar.localPosition;
                    temp.x -= Time.deltaTime * Speed_For_Changing_Direction;
                    InnerCar.localPosition = temp;

                    InnerCar.localRotation = Quaternion.Lerp(InnerCar.localRotation, Quaternion.Euler(0, -2, 0), speed * Time.deltaTime);

                    GM.InnerCarMesh.localRotation = Quaternion.Lerp(GM.InnerCarMesh.localRotation, Quaternion.Euler(0, -1, -10), speed * Time.deltaTime);



                    RightTyre.localRotation = Quaternion.Lerp(RightTyre.localRotation, Quaternion.Euler(0, -50, 0), speed * Time.deltaTime);
                    LeftTyre.localRotation = Quaternion.Lerp(LeftTyre.localRotation, Quaternion.Euler(0, -50, 0), speed * Time.deltaTime);
                    RigthTyreSkidMark.SetActive(true);
                    LeftTyreSkidMark.SetActive(true);

                }


            }
            else
            {
                // This mirror case needs GM.RighttoleftDest to be true. When RightBool and the GM
                // flag disagree, neither branch moves the car, and the tilt and steering keep
                // their last pose.
                if (InnerCar.localPosition.x < 0.2f && GM.RighttoleftDest)
                {
                    Vector3 temp = InnerCar.localPosition;
                    temp.x += Time.deltaTime * Speed_For_Changing_Direction;
                    InnerCar.localPosition = temp;

                    InnerCar.localRotation = Quaternion.Lerp(InnerCar.localRotation, Quaternion.Euler(0, 2, 0), speed * Time.deltaTime);

                    GM.InnerCarMesh.localRotation = Quaternion.Lerp(GM.InnerCarMesh.localRotation, Quaternion.Euler(0, 1, 10), speed * Time.deltaTime);




                    RightTyre.localRotation = Quaternion.Lerp(RightTyre.localRotation, Quaternion.Euler(0, 50, 0), speed * Time.deltaTime);
                    LeftTyre.localRotation = Quaternion.Lerp(LeftTyre.localRotation, Quaternion.Euler(0, 50, 0), speed * Time.deltaTime);
                    RigthTyreSkidMark.SetActive(true);
                    LeftTyreSkidMark.SetActive(true);
                }
            }

            // The wheels roll a fixed 50 degrees each frame, not scaled by deltaTime.
            RightTyre.Rotate(-50, 0, 0);
            LeftTyre.Rotate(-50, 0, 0);
            BackLeft.Rotate(-50, 0, 0);
            BackRight.Rotate(-50, 0, 0);
        }

    }

    private void OnTriggerEnter(Collider col)
    {
        // Names must match exactly. The else-if chain runs at most one action per trigger.
        if (col.name == "LevelComplete")
        {
            CompleteParticles.SetActive(true);

            // Invoke finds the method by its name string, so renaming MakingLevelCompl silently
            // stops LevelCompl from being set.
            Invoke("MakingLevelCompl", 0.7f);
        }

       else if (col.name == "ShowLeftTap")
        {
            GM.ShowTap();
        }

       else if (col.name == "ShowRightTap")
        {
            GM.ShowTapRight();
        }
        else if (col.name == "SkidRight")
        {
            GM.SkidRight = true;
            // Starts a chain: SkidRight stays true for 0.1 s, then SkidtoZero turns true 1 s later
            // for another 0.1 s. Entering a second SkidRight trigger queues a separate chain that
            // overlaps the first.
            Invoke("MakingSkidRightFalse", 0.1f);
        }

        
    }

    void MakingLevelCompl()
    {
        LevelCompl = true;
    }

    void MakingSkidRightFalse()
    {
        GM.SkidRight = false;
        Invoke("MakingSkidtoZerotrue", 1f);
    }

    void MakingSkidtoZerotrue()
    {
        GM.SkidtoZero = true;
        Invoke("MakingSkidtoZeroFalse", 0.1f);
    }

    void MakingSkidtoZeroFalse()
    {
        GM.SkidtoZero = false;
    }
}
