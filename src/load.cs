/*
 * Starts loading the "play" scene asynchronously on Start and logs once that operation completes;
 * the menu and replay buttons route through this scene.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class load : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        AsyncOperation async = Application.LoadLevelAsync("play");
        yield return async;
        Debug.Log("Loading complete");
    }

    public virtual void Main()
    {
    }
}
