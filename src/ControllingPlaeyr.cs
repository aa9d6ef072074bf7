using UnityEngine;

/// <summary>
/// Lane changer of the GameManager scenes, the twin of PlayerControllerHits. It stays off until
/// GameManager enables it on levels 30 and up; once a tap sets GameStartbool, it slides the inner
/// car toward the lane that RightBool names, while GameManager finishes the change by Invoke.
/// </summary>
public class ControllingPlaeyr : MonoBehaviour
{
    public float Speed_For_Changing_Direction;
    public float Speed_for_Changing_Lane;

    public bool RightBool;
    public bool Rotateleft180bool;
    public bool GameStartbool;

    public GameObject TapShow;
    public GameObject TapShowRight;

    public GameManager GM;

    void Start()
    {
        // Needs an active GameManager in the scene, or this line throws.
        GM = FindObjectOfType<GameManager>();
    }

    void Update()
    {
        if (GameStartbool)
        {
            // Moves x by Speed_For_Changing_Direction × deltaTime each frame; the last step can
            // pass the lane slightly, and the lane change that GameManager invokes snaps it back.
            if (RightBool)
            {
                if (GM.InnerCar.localPosition.x > -0.08f && !GM.RighttoleftDest)
                {
                    Vector3 temp = GM.InnerCar.localPosition;
                    temp.x -= Time.deltaTime * Speed_For_Changing_Direction;
                    GM.InnerCar.localPosition = temp;
                }
            }
            else
            {
                if (GM.InnerCar.localPosition.x < 0.08f && GM.RighttoleftDest)
                {
                    Vector3 temp = GM.InnerCar.localPosition;
                    temp.x += Time.deltaTime * Speed_For_Changing_Direction;
                    GM.InnerCar.localPosition = temp;
                }
            }
        }
    }
}
