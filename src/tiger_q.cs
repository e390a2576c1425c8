/*
 * Shows watch_ad while the saved "tiger" flag is 0 and hides it once it is 1, rechecked every
 * frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tiger_q : MonoBehaviour
{
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("tiger") == 0) watch_ad.SetActive(true);
        if (PlayerPrefs.GetInt("tiger") == 1) watch_ad.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObject watch_ad;
}
