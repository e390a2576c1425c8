/*
 * When the Player enters, takes rb through a timed sequence. First X, Z and rotation are locked
 * and time is slowed. Then normal time returns and rb turns 180 degrees about Y. Finally drag and
 * all constraints are cleared.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class hold_edge : MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            rb.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            rb.angularDrag = 0.25f;
            Time.timeScale = 0.7f;
            // This trigger stays off until 4 seconds after release, so a re-entry cannot restart
            // the sequence.
            gameObject.collider.enabled = false;
            // At timeScale 0.7, this wait is about one real second.
            yield return new WaitForSeconds(0.7f);
            Time.timeScale = 1;
            rb.rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
            rb.transform.Rotate(0, 180, 0);
            yield return new WaitForSeconds(0.9f);
            rb.angularDrag = 0;
            rb.rigidbody.constraints = RigidbodyConstraints.None;
            yield return new WaitForSeconds(4);
            gameObject.collider.enabled = true;
        }
    }

    public virtual void Main()
    {
    }

    public Rigidbody rb;
    public float thrust;
}
