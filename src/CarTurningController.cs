/*
 * Zones that react when an object tagged "Player" enters their trigger. The zone raises one turn
 * flag on the shared PlayerController, chosen by the zone's own GameObject name. One second later
 * it clears all five flags.
 */
using UnityEngine;

public class CarTurningController : MonoBehaviour {
    public PlayerController playerControls;
    // Use this for initialization
    void Start ()
    {
        // A GameObject tagged "Player" must exist at Start. Otherwise FindGameObjectWithTag
        // returns null and the GetComponent call throws.
        playerControls=GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if((col.gameObject.tag=="Player")&&(this.gameObject.name== "Turn260Right"))
        {
            playerControls.Turn260Right = true;
            // MakingTurnsFalse clears every flag on the shared controller, so a reset queued by
            // one zone also clears a flag raised by another zone within that second.
            Invoke("MakingTurnsFalse",1.0f);
        }
       else if ((col.gameObject.tag == "Player") && (this.gameObject.name == "Turn0Right"))
        {
            playerControls.Turn0Right= true;
            Invoke("MakingTurnsFalse", 1.0f);
        }
        else if ((col.gameObject.tag == "Player") && (this.gameObject.name == "Turn90Left"))
        {
            playerControls.Turn90Left = true;
            Invoke("MakingTurnsFalse", 1.0f);
        }
        else if ((col.gameObject.tag == "Player") && (this.gameObject.name == "Turn180Right"))
        {
            playerControls.Turn180Right = true;
            Invoke("MakingTurnsFalse", 1.0f);
        }
        else if ((col.gameObject.tag == "Player") && (this.gameObject.name == "Turn180Left"))
        {
            playerControls.Turn180Left = true;
            Invoke("MakingTurnsFalse", 1.0f);
        }
    }

    void MakingTurnsFalse()
    {
        playerControls.Turn260Right = false;
        playerControls.Turn0Right = false;
        playerControls.Turn90Left = false;
        playerControls.Turn180Right = false;
        playerControls.Turn180Left = false;
    }
}
