using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    public Transform Points;
    public Transform Pedestrian;
    public GameObject PedestrianSystem;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Walks while PedestrianSystem itself is active, as ShowPedestrian sets.
        if (PedestrianSystem.activeSelf)
        {
            // Moves at 5 units per second; MoveTowards stops on Points without overshoot.
            Pedestrian.position = Vector3.MoveTowards(Pedestrian.position, Points.position, 5 * Time.deltaTime);
        }

    }
    public void ShowPedestrian()
    {
        PedestrianSystem.SetActive(true);
    }
}
