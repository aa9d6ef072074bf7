/*
 * One script shared by many objects, choosing each frame's spin from the object's exact name.
 * PlayerTyre reads static GameManager flags and the "Controls" preference. Named props turn a
 * fixed number of degrees about one axis, and any other name falls back to a 50-degree roll. All
 * rotations are per frame, not scaled by deltaTime.
 */
using UnityEngine;

public class RotatingTyres : MonoBehaviour {

    public int Direction = 1;

    // Use this for initialization
    void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.name == "PlayerTyre")
        {
            // The order sets priority: a pressed move button spins at full rate even when Controls
            // is 1 or the brake is applied. Rotate(0,0,0) leaves the tyre still.
            if (GameManager.CarMovingBtnPressed )
            {
                transform.Rotate(50, 0, 0);
            }

            else if (PlayerPrefs.GetInt("Controls") == 1)
            {
                transform.Rotate(0, 0, 0);
            }

            else if (GameManager.ApplyBreak)
            {
                transform.Rotate(0, 0, 0);
            }

            else
            {
                // When nothing else applies, the tyre coasts at half the pressed rate, 25 against
                // 50 degrees per frame.
                transform.Rotate(25, 0, 0);
            }

        }

       else if(gameObject.name == "Coin")
        {
            // Direction only sets the sign: the default 1 gives 2 degrees per frame about y, and
            // -1 reverses the spin.
            transform.Rotate(0, 2 * Direction, 0);      
        }

        else if (gameObject.name == "Cone")
        {
            transform.Rotate(0,0, -2);
        }

        else if (gameObject.name == "ConeSlow")
        {
            transform.Rotate(0, 0, -1);
        }


        else if (gameObject.name == "Cone2")
        {
            transform.Rotate(0, 0, -5);
        }

        else if (gameObject.name == "RotatingCone")
        {
            transform.Rotate(0, 1, 0);
        }

        else if (gameObject.name == "RotatingHammer")
        {
            transform.Rotate(0, -1, 0);
        }

        else if (gameObject.name == "RotatingHammer2")
        {
            transform.Rotate(0, 1, 0);
        }

        else if (gameObject.name == "Rocket")
        {
            transform.Rotate(0, 0, 5);
        }

        else
        {
            transform.Rotate(50, 0, 0);
        }


    }
}
