/*
 * Sets the global fog density to densityLevel whenever a Player-tagged collider enters this
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class Fog : MonoBehaviour
{
    public float densityLevel = 0.3f;

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player") RenderSettings.fogDensity = densityLevel;
    }
}
