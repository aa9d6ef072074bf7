/*
 * Each frame, drives the car backward at a speed picked by its GameObject name, and turns it a
 * quarter turn left when it enters a trigger object named "TurnMinu90".
 */
using UnityEngine;

public class MovingAICar : MonoBehaviour
{
    public GameObject BlastParticles;
    void Start()
    {

    }

    void Update()
    {
        if (this.gameObject.name == "AI")
        {
            // Speed is units per second, so at 60 fps this moves 10/60 ≈ 0.17 units per frame.
            // Translate works in local space, so backward follows the car's rotation.
            transform.Translate(Vector3.back * Time.deltaTime * 10);
        }
        else if (this.gameObject.name == "AI2")
        {
            transform.Translate(Vector3.back * Time.deltaTime * 18);
        }
        else if (this.gameObject.name == "AI3")
        {
            transform.Translate(Vector3.back * Time.deltaTime * 20);
        }
        else if (this.gameObject.name == "AI4")
        {
            transform.Translate(Vector3.back * Time.deltaTime * 70);
        }
        else if (this.gameObject.name == "AI5")
        {
            transform.Translate(Vector3.back * Time.deltaTime * 23);
        }
        else
        {
            // Any unlisted name falls back to 5 units per second.
            transform.Translate(Vector3.back * Time.deltaTime * 5);
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "TurnMinu90")
        {
            print("Kuch ni e");
            // Rotates −90° about the Y axis.
            transform.Rotate(0, -90, 0);
        }
    }
}
