/*
 * Hides the mouse cursor, reapplying Screen.showCursor = false on every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mouse : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Screen.showCursor = false;
    }

    public virtual void Main()
    {
    }
}
