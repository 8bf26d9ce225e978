/*
 * Serializable pair of 2D points, min and max, both starting at zero.
 */
using System;

[Serializable]
public class Boundary
{
    public UnityEngine.Vector2 min;

    public UnityEngine.Vector2 max;

    public Boundary()
    {
        this.min = UnityEngine.Vector2.zero;
        this.max = UnityEngine.Vector2.zero;
    }
}
