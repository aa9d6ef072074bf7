/*
 * Keeps the camera at a fixed offset of 10 along x and 12 along y from a follower transform taken
 * from the GameManager. While the tap info object is hidden, the shared car-moving flag also moves
 * the follower's local z. When the flag is set, the follower is pushed toward -0.5 at a growing
 * speed. When it is clear, the follower eases back toward 0.15.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Transform Player;
    public Transform Cam;
    public GameManager GM;

    public float speed;



    // Start is called before the first frame update
    void Start()
    {
        speed = 0;
        // The follower is replaced by GM.CameraFollower here, so any Player value set beforehand
        // is not used after Start.
        Player = GM.CameraFollower;
    }

    // Update is called once per frame
    void Update()
    {




        // While TapInfo is active, only the camera follows, and both the follower and speed keep
        // their current values.
        if (GM.TapInfo.activeSelf==false )
        {


            if (GameManager.CarMovingBtnPressed == true)
            {
                Cam.position = new Vector3(Player.position.x + 10, Player.position.y + 12, Player.position.z);
                // Speed grows by 0.0004 each frame while the flag is set, so each MoveTowards step
                // is larger than the last; speed resets to 0 once the flag is cleared.
                speed += 0.0004f;
                Player.localPosition = Vector3.MoveTowards(Player.localPosition, new Vector3(Player.localPosition.x, Player.localPosition.y, -0.5f), speed);
            }
            else if (GameManager.CarMovingBtnPressed == false)
            {
                speed = 0;
                Cam.position = new Vector3(Player.position.x + 10, Player.position.y + 12, Player.position.z);
                // Lerp by 1.8 times deltaTime closes part of the remaining gap to 0.15 each frame,
                // so the follower slows as it gets closer.
                Player.localPosition = Vector3.Lerp(Player.localPosition, new Vector3(Player.localPosition.x, Player.localPosition.y, 0.15f), 1.8f * Time.deltaTime);

            }



        }
        else
        {

            Cam.position = new Vector3(Player.position.x + 10, Player.position.y + 12, Player.position.z);

        }




    }
}
