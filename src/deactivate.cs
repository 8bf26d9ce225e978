/*
 * Waits destroyTime seconds, 5 by default, after Start and then switches the whole GameObject off.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class deactivate : MonoBehaviour
{
    public float destroyTime;

    public deactivate()
    {
        destroyTime = 5f;
    }

    /// <summary>
    /// Start first runs when the component is enabled, so scripts that enable it at runtime begin
    /// the countdown then.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(destroyTime);
        gameObject.SetActive(false);
    }
}
