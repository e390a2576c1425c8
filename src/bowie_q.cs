/*
 * Every frame, shows watch_ad while the saved "bowie" flag is 0 and hides it once the flag is 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bowie_q : MonoBehaviour
{
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("bowie") == 0) watch_ad.SetActive(true);
        if (PlayerPrefs.GetInt("bowie") == 1) watch_ad.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObject watch_ad;
}
