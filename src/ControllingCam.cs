/*
 * Runs in LateUpdate, after the target has moved. It follows only the target's z, eases its yaw
 * toward the target's with SmoothDampAngle (yVelocity persists between frames), then LookAt sets
 * the final rotation.
 */
using UnityEngine;

public class ControllingCam : MonoBehaviour {
    public Transform target;
    private float yVelocity;
    private float smooth = 0.3f;
    private float distance = 15.0F;
	void Start ()
    {
		
	}
	
	
	void LateUpdate ()
    {
        this.transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z);
        float angle = Mathf.SmoothDampAngle(this.transform.eulerAngles.y, target.eulerAngles.y, ref yVelocity, smooth);
        this.transform.rotation = Quaternion.Euler(0, angle, 0);
        this.transform.LookAt(target);

    }
}
