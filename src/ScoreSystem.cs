using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScoreSystem : MonoBehaviour
{
    /// <summary>
    /// The run's score, counted up by get. This is static and outlives a scene, so each run sets it
    /// back to 0.
    /// </summary>
    [NonSerialized] public static int score;

    public virtual void Start()
    {
        score = 0;
    }

    /// <summary>
    /// The best score is stored under "highscore", which the highscore class shows.
    /// </summary>
    public virtual void Update()
    {
        if (score > PlayerPrefs.GetInt("highscore")) PlayerPrefs.SetInt("highscore", score);
    }

    public virtual void Main()
    {
    }
}
