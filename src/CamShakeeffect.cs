/*
 * Shakes the camera briefly each time the component is enabled. Awake disables it, OnEnable picks
 * a strength and duration from the active scene's name and saves the start position, and Update
 * jitters around that position until the time runs out, then restores it and disables itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CamShakeeffect : MonoBehaviour
{



    public Transform camTransform; 

 

    public float shakeDuration;  
    public float shakeAmount = 0.2f; 
    public float decreaseFactor = 1;  

    private Vector3 originalPos;




    void Awake()
    {

        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }

        // Starting disabled means a shake only runs when other code enables the component, and
        // each enable restarts it.
        enabled = false; 

    }


    

   

    void OnEnable()
    {
        
        if (SceneManager.GetActiveScene().name != "Scene2")
        {
            shakeAmount = 0.2f;

            shakeDuration = 0.2f;
        }
        else 
        {
            shakeAmount = 0.1f;
            shakeDuration = 0.1f;
        }

        // Captured on every enable, so Update jitters around and then returns to the position held
        // when this shake began.
        originalPos = camTransform.localPosition; 
   }




    void Update()
    {

        if (shakeDuration > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // With the default decreaseFactor of 1 and a duration of 0.2, the shake lasts about
            // 0.2 seconds.
            shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            shakeDuration = 0f;
            camTransform.localPosition = originalPos;
            enabled = false;
        }
    }



}
