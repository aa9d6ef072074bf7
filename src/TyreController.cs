using UnityEngine;

public class TyreController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Spins 50° every frame, not scaled by time, so higher frame rates spin faster.
        transform.Rotate(-50, 0, 0);
	}
}
