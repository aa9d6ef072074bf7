/*
 * Moves the object forward along its own facing every frame at Speed and, while any of the public
 * turn flags is true, eases its yaw toward a fixed absolute heading. Those flags and Speed are
 * public fields. The gas button handlers only record the button state.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

    public Transform[] Points;

    private int currentPoint;

    public float Speed;
    public float IncrementSpeed;
    public float decrementSpeed;
    public float MaxSpeed;

    public float RotatingLeftSpeed;
    public float LeftRotationTarget;

    public float DecrementingAngleSpeed;

    public Transform Cam;

    bool SpeedReduce;
    bool GasPressed;
    bool RotateLeftbool;
    bool TestingBool;
    Rigidbody RB;

    public bool Turn260Right;
    public bool Turn0Right;
    public bool Turn90Left;
    public bool Turn180Right;
    public bool Turn180Left;

    // Use this for initialization
    void Start () {
        currentPoint = 0;
         RB = GetComponent<Rigidbody>();
        
        SpeedReduce = false;
        Turn260Right = false;

    }

    // Update is called once per frame
    void Update () {
       // Translate works in local space by default, so "forward" follows the current heading. The
       // distance per frame is Speed * deltaTime, so Speed 10 at 0.02 s moves 0.2 units.
       transform.Translate(Vector3.forward * Speed* Time.deltaTime);
        
           
        // Each flag lerps toward an absolute yaw with factor Speed/4*deltaTime. With Speed 8 and a
        // 0.02 s frame the factor is 0.04, so the turn closes 4% of the remaining angle each frame
        // and slows near the target. The flags are not exclusive: if several are true, each lerp
        // runs in order within the frame.
        if (Turn260Right)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 270, 0), Speed / 4 * Time.deltaTime);
        }
        if (Turn0Right)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, 0), Speed / 4 * Time.deltaTime);
        }
        if (Turn90Left)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, -90, 0), Speed / 4 * Time.deltaTime);
        }
        if(Turn180Right)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 180, 0), Speed / 4 * Time.deltaTime);
        }
        if (Turn180Left)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, -180, 0), Speed / 4 * Time.deltaTime);
        }
    }

    public void GasBtn()
    {
        GasPressed = true;
    }
    public void GasBtnReleased()
    {
        GasPressed = false;
    }
}
