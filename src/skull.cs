/*
 * Polls "skull" each frame, showing watch_ad at 0 and hiding it at 1; skull_q reads the same key.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class skull : MonoBehaviour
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
