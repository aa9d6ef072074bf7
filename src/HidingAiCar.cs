/*
 * Objects named CarPassed or CarPassed2 set the matching static GameManager flag on any entry; any
 * other object with this trigger deactivates an entering collider named AI through AI5.
 */
using UnityEngine;

public class HidingAiCar : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (gameObject.name == "CarPassed")
        {
            GameManager.CarPassed = true;
        }
        else if (gameObject.name == "CarPassed2")
        {
            GameManager.CarPassed2 = true;
        }
        else if (col.name == "AI" || col.name == "AI2" || col.name == "AI3" || col.name == "AI4" || col.name == "AI5")
            col.gameObject.SetActive(false);
    }
}
