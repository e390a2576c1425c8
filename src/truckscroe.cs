/*
 * Button handlers that move truck_score.score up or down by one and play sound's audio;
 * truck_score wraps the result into 1 to 15.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class truckscroe : MonoBehaviour
{
    public virtual void Add_board_score()
    {
        truck_score.score++;
        sound.audio.Play();
    }

    public virtual void Minus_board_score()
    {
        truck_score.score--;
        sound.audio.Play();
    }

    public virtual void Main()
    {
    }

    public GameObject sound;
    public ParticleEmitter sparks_right;
    public ParticleEmitter sparks_left;
}
