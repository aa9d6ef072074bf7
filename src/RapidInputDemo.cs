using UnityEngine;
using SWS;

/// <summary>
/// The gas of the player's car. While btnPressed the speed rises by addSpeed every frame up to
/// topSpeed; released, it falls by the same step until the car stops. The splineMove beside it
/// drives the car along the level's path at that speed.
/// </summary>
public class RapidInputDemo : MonoBehaviour
{
    public float topSpeed = 27f;
    public float addSpeed = 0.7f;
    public bool btnPressed;

    float speed;
    splineMove move;

    void Start()
    {
        move = GetComponent<splineMove>();
    }

    void Update()
    {
        if (btnPressed)
        {
            speed += addSpeed;
            // A lowered topSpeed, as when the booster ends, takes effect on the next frame.
            if (speed > topSpeed)
                speed = topSpeed;
        }
        else
        {
            speed -= addSpeed;
            if (speed < 0)
                speed = 0;
        }
        move.speed = speed;
    }
}
