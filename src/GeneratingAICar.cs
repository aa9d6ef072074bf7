/*
 * Releases three pre-placed AI cars in turn from one spawn point, TimeForGeneratingAI seconds
 * apart. The cycle repeats while ControllingLvls.LvlNumber is 29 or below; above that, the three
 * cars come out only once.
 */
using UnityEngine;
using System.Collections;

public class GeneratingAICar : MonoBehaviour
{

    public GameObject[] AIcars;
    public Transform GeneratingPoint;
    public HitController hitController;
    public float TimeForGeneratingAI;
    void Start()
    {
        hitController = GameObject.FindGameObjectWithTag("Player").GetComponent<HitController>();
        StartCoroutine("GeneratingAICars");
    }
    IEnumerator GeneratingAICars()
    {
        AIcars[0].transform.position = GeneratingPoint.position;
        // Resets the spawn point's rotation, not the car's, so each car keeps whatever rotation it
        // had.
        GeneratingPoint.rotation = Quaternion.Euler(0, 0, 0);
        AIcars[0].SetActive(true);
        yield return new WaitForSeconds(TimeForGeneratingAI);

        AIcars[1].transform.position = GeneratingPoint.position;
        GeneratingPoint.rotation = Quaternion.Euler(0, 0, 0);
        AIcars[1].SetActive(true);
        yield return new WaitForSeconds(TimeForGeneratingAI);

        AIcars[2].transform.position = GeneratingPoint.position;
        GeneratingPoint.rotation = Quaternion.Euler(0, 0, 0);
        AIcars[2].SetActive(true);
        if (ControllingLvls.LvlNumber <= 29)
        {
            yield return new WaitForSeconds(TimeForGeneratingAI);
            // Each cycle starts a fresh coroutine, which moves the same three cars back to the
            // spawn point.
            StartCoroutine("GeneratingAICars");
        }
    }
}
