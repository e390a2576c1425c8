/*
 * Game-over buttons: replay goes through the "load" scene back to play, and change opens "menu".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class play_menu : MonoBehaviour
{
    public virtual void replay()
    {
        Application.LoadLevel("load");
    }

    public virtual void change()
    {
        Application.LoadLevel("menu");
    }

    public virtual void Main()
    {
    }
}
