/*
 * Acts as a collectible. When a "boo"-tagged collider enters, it plays its sound, hides itself
 * along with cub1 and cub2, adds one to ScoreSystem.score, and reappears 25 seconds later.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class get : MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == "boo")
        {
            audio.Play();
            // Disabling the collider first keeps the same pickup from scoring again during the
            // wait.
            gameObject.collider.enabled=false;
            renderer.enabled=false;
            cub1.SetActive(false);
            cub2.SetActive(false);
            ScoreSystem.score++;
            yield return new WaitForSeconds(25);
            gameObject.collider.enabled=true;
            renderer.enabled=true;
            cub1.SetActive(true);
            cub2.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }

    public GameObject cub1;
    public GameObject cub2;
}
