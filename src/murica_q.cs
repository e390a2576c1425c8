/*
 * Polls "murica" every frame; watch_ad is visible while the key is 0 or unset and hidden once it
 * is 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class murica_q : MonoBehaviour
{
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("murica") == 0) watch_ad.SetActive(true);
        if (PlayerPrefs.GetInt("murica") == 1) watch_ad.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObject watch_ad;
}
