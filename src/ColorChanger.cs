/*
 * A coroutine started in Start blinks BtnsNameText between Colors_For_Changing[0] and [1] every
 * half second and never stops. The array needs at least two entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ColorChanger : MonoBehaviour {
    public Color[] Colors_For_Changing;
    public Text BtnsNameText;
	// Use this for initialization
	void Start ()
    {
        StartCoroutine("ChangeColor");
	}

    IEnumerator ChangeColor()
    {
        while (true)
        {
            BtnsNameText.color = Colors_For_Changing[0];
                yield return new WaitForSeconds(0.5f);
            BtnsNameText.color = Colors_For_Changing[1];
                yield return new WaitForSeconds(0.5f);
        }
    }
}
