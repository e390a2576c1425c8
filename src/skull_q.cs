/*
 * Shows watch_ad while the shared "skull" flag is 0 or missing, and hides it when the flag is 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class skull_q : MonoBehaviour
{
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("skull") == 0) watch_ad.SetActive(true);
        if (PlayerPrefs.GetInt("skull") == 1) watch_ad.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObject watch_ad;
}
