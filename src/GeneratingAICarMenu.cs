/*
 * Loops forever in the menu, moving each of three AI cars to the spawn point with zero rotation
 * and activating it, TimeForGeneratingAI seconds apart. Unlike the level spawner, it resets each
 * car's own rotation and has no level limit.
 */
using UnityEngine;
using System.Collections;

public class GeneratingAICarMenu : MonoBehaviour {
    public GameObject[] AIcars;
    public Transform GeneratingPoint;

    public float TimeForGeneratingAI;
    // Use this for initialization
    void Start () {
        StartCoroutine("GeneratingAICars");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator GeneratingAICars()
    {
        AIcars[0].SetActive(true);
        AIcars[0].transform.position = GeneratingPoint.position;
        AIcars[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        yield return new WaitForSeconds(TimeForGeneratingAI);

        AIcars[1].SetActive(true);
        AIcars[1].transform.position = GeneratingPoint.position;
        AIcars[1].transform.rotation = Quaternion.Euler(0, 0, 0);
        yield return new WaitForSeconds(TimeForGeneratingAI);

        AIcars[2].SetActive(true);
        AIcars[2].transform.position = GeneratingPoint.position;
        AIcars[2].transform.rotation = Quaternion.Euler(0, 0, 0);
        yield return new WaitForSeconds(TimeForGeneratingAI);
        // The next cycle runs as a new coroutine by name, repositioning cars that are already
        // active.
        StartCoroutine("GeneratingAICars");
    }
}
