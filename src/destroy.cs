/*
 * Destroys its GameObject destroyTime whole seconds after Start, 5 by default, removing it rather
 * than only deactivating it.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class destroy : MonoBehaviour
{
    public int destroyTime;

    public destroy()
    {
        destroyTime = 5;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(destroyTime);
        Destroy(gameObject);
    }
}
