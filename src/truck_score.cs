/*
 * Keeps the selected board in the static score, which truckscroe steps up and down. Start loads it
 * from "board", Update saves it back and wraps it into 1 to 15, and OnGUI shows it as n/15.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class truck_score : MonoBehaviour
{
    [NonSerialized] public static int score;

    public truck_score()
    {
        DelayTime = 10;
        commascore = string.Format("{0:#,###0}", score);
    }

    public virtual void OnGUI()
    {
        txt.text = score + "/15";
    }

    public virtual void Start()
    {
        // The garage opens on the stored board, or on board 1 when none is stored yet.
        score = PlayerPrefs.GetInt("board", 1);
    }

    public virtual void Update()
    {
        // The value is saved before wrapping, so 16 or 0 reaches the key for one frame, where
        // characters wraps it as well.
        PlayerPrefs.SetInt("board", score);

        if (score < 1) score = 15;
        if (score > 15) score = 1;
    }

    public virtual void Main()
    {
    }

    public GUIStyle customGuiStyle;
    public Text txt;
    public int DelayTime;
    public String commascore;
}
