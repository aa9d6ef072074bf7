// Stand-ins for the store assets the scripts use: SWS path following (SWS), the rocket launcher
// (WeaponLauncher) and the Arabic text shaper (ArabicText).
using UnityEngine;

namespace SWS
{
    /// <summary>A path whose waypoints are its child transforms, in order.</summary>
    public class PathManager : MonoBehaviour
    {
        internal int Count => transform.childCount;
        internal Vector3 Waypoint(int i) => transform.GetChild(i).position;
    }

    /// <summary>
    /// Moves its object along a path's straight segments at speed world units a second, facing the
    /// way it goes, from the first waypoint to the last, where it stops.
    /// </summary>
    public class splineMove : MonoBehaviour
    {
        public float speed;
        PathManager path;
        int next;

        public void SetPath(PathManager newPath)
        {
            path = newPath;
            transform.position = path.Waypoint(0);
            next = 1;
        }

        void Update()
        {
            float distance = speed * Time.deltaTime;
            while (path != null && next < path.Count && distance > 0)
            {
                Vector3 gap = path.Waypoint(next) - transform.position;
                if (gap.magnitude > 0)
                    transform.rotation = Quaternion.LookRotation(gap);
                if (gap.magnitude > distance)
                {
                    transform.position += gap / gap.magnitude * distance;
                    return;
                }
                transform.position = path.Waypoint(next++);
                distance -= gap.magnitude;
            }
        }
    }
}

/// <summary>
/// The rocket launcher: with ammo left, Shoot spends one and a rocket flies forward; the first body
/// it reaches, outside the launcher's own vehicle, is pushed up and the rocket goes.
/// </summary>
public class WeaponLauncher : MonoBehaviour
{
    public int Ammo;

    public void Shoot()
    {
        if (Ammo <= 0) return;
        Ammo--;
        var rocket = new GameObject("Rocket");
        rocket.transform.position = transform.position;
        rocket.transform.rotation = transform.rotation;
        rocket.AddComponent<Collider>().isTrigger = true;
        rocket.AddComponent<RocketFlight>().launcher = this;
    }

    sealed class RocketFlight : MonoBehaviour
    {
        internal WeaponLauncher launcher;
        float flown;

        void Update()
        {
            float step = 60 * Time.deltaTime;
            transform.Translate(Vector3.forward * step);
            flown += step;
            if (flown > 300)
                gameObject.SetActive(false);
        }

        void OnTriggerEnter(Collider col)
        {
            var body = col.GetComponent<Rigidbody>();
            if (body == null || col.transform.root == launcher.transform.root) return;
            body.AddForce(Vector3.up * 10, ForceMode.VelocityChange);
            gameObject.SetActive(false);
        }
    }
}

/// <summary>The Arabic text shaper: a plain component that the game enables for Arabic.</summary>
public class ArabicText : MonoBehaviour { }
