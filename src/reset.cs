/*
 * Component with no fields or methods, so it adds no behaviour.
 */
using System;

[Serializable]
public class reset : UnityEngine.MonoBehaviour
{
}
