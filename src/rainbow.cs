/*
 * Shows watch_ad while the "rainbow" key is 0 and hides it at 1, polling every frame; rainbow_q
 * reads the same key.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class rainbow : MonoBehaviour
{
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("rainbow") == 0) watch_ad.SetActive(true);
        if (PlayerPrefs.GetInt("rainbow") == 1) watch_ad.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObject watch_ad;
}
