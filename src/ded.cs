/*
 * When any collider enters the trigger, hides left and right and shows cam and red. Two seconds
 * later it freezes time and shows canva.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ded : MonoBehaviour
{
    public virtual void Start()
    {
        // Resets the clock, since the trigger handler leaves timeScale at 0.
        Time.timeScale = 1;
    }

    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        left.SetActive(false);
        right.SetActive(false);
        cam.SetActive(true);
        red.SetActive(true);
        yield return new WaitForSeconds(2);
        Time.timeScale = 0;
        canva.SetActive(true);
    }

    public virtual void Main()
    {
    }

    public GameObject canva;
    public GameObject red;
    public GameObject cam;
    public GameObject left;
    public GameObject right;
}
