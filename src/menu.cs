/*
 * Start resets timeScale to 1, undoing the 0 that ded leaves on game over, and playplay goes to
 * the "load" scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class menu : MonoBehaviour
{
    public virtual void Start()
    {
        Time.timeScale = 1;
    }

    public virtual void soundcloud()
    {
    }

    public virtual void freegame()
    {
    }

    public virtual void playplay()
    {
        Application.LoadLevel("load");
    }

    public virtual void Main()
    {
    }
}
