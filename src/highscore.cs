/*
 * Writes "HIGHSCORE: " plus the saved "highscore" integer into txt, showing 0 when none is saved.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class highscore : MonoBehaviour
{
    public highscore()
    {
        DelayTime = 10;
    }

    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, so this rewrites the same text repeatedly.
        txt.text = "HIGHSCORE: " + PlayerPrefs.GetInt("highscore");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public GUIStyle customGuiStyle;
    public int DelayTime;
    public Text txt;
}
