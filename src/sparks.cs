/*
 * When this collider enters a "grind"-tagged trigger, shows sparks1 for two scaled seconds and
 * then hides it, once per entry.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class sparks : MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == "grind")
        {
            sparks1.SetActive(true);
            yield return new WaitForSeconds(2);
            sparks1.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }

    public GameObject sparks1;
}
