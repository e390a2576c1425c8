/*
 * Plays footstep sounds for a Rigidbody. Update flags walking from its speed. Walking, scheduled
 * by Main every 0.6 seconds after a one-second delay, casts a ray straight down and plays a random
 * clip from Steps over "ground" or from Steps2 over "water". Awake caches the Rigidbody, which
 * Update reads every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fooooot : MonoBehaviour
{
    public virtual void Awake()
    {
        AudioListener.volume = 2;
        controller = (Rigidbody) gameObject.GetComponent(typeof (Rigidbody));
    }

    public virtual void Update()
    {
        // 0.35 is a squared speed, so walking starts above about 0.59 units per second.
        if (controller.velocity.sqrMagnitude > 0.35f) isWalking = true;
        else isWalking = false;
    }

    public virtual void Walking()
    {
        if (isWalking)
        {
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(transform.position, Vector3.down, out hit))
            {
                String tag = hit.collider.gameObject.tag;
                // Random.Range with integers excludes the upper bound, so the index stays within
                // the array; each array needs at least one clip.
                if (tag == "ground") AudioSource.PlayClipAtPoint(Steps[UnityEngine.Random.Range(0, Steps.Length)], gameObject.transform.position);
                else if (tag == "water") AudioSource.PlayClipAtPoint(Steps2[UnityEngine.Random.Range(0, Steps2.Length)], gameObject.transform.position);
            }
        }
    }

    public virtual void Main()
    {
        InvokeRepeating("Walking", 1f, 0.6f);
    }

    public AudioClip[] Steps;
    public AudioClip[] Steps2;
    private bool isWalking;
    private Rigidbody controller;
}
