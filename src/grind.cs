/*
 * When the Player enters, limits rb to movement along X with no rotation. After half a second it
 * sets timeScale to 1 and removes every constraint.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class grind : MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            rb.rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            // This is scaled time: at a timeScale of 0.5, this half-second takes one real second.
            yield return new WaitForSeconds(0.5f);
            Time.timeScale = 1;
            rb.rigidbody.constraints = RigidbodyConstraints.None;
            yield return new WaitForSeconds(2);
        }
    }

    public virtual void Main()
    {
    }

    public Rigidbody rb;
    public float thrust;
}
