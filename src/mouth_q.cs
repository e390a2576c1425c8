/*
 * Each frame compares the "mouth" flag with 0 and 1, showing watch_ad for 0 and hiding it for 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mouth_q : MonoBehaviour
{
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("mouth") == 0) watch_ad.SetActive(true);
        if (PlayerPrefs.GetInt("mouth") == 1) watch_ad.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObject watch_ad;
}
