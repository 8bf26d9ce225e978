/*
 * Loads the scene named "Level" plus number, for example Level2, on each physics step that any
 * collider stays inside.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelTrigger : MonoBehaviour
{
    public int number = 2;

    public virtual void OnTriggerStay(Collider theCollider)
    {
        Application.LoadLevel("Level" + number);
    }
}
