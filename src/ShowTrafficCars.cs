using UnityEngine;

public class ShowTrafficCars : MonoBehaviour {

    public GameObject[] Cars;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Cars needs at least two entries. Only the first two are shown, each time the Player
            // enters.
            Cars[0].SetActive(true);
            Cars[1].SetActive(true);

        }
    }
}
