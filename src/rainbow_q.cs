/*
 * Every frame, a "rainbow" value of 0 shows watch_ad and 1 hides it; the rainbow script polls the
 * same key.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class rainbow_q : MonoBehaviour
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
