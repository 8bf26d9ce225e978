/*
 * Declares two enums marked serializable: a three-value axis choice and a seven-value set of
 * control states.
 */
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}

[System.Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
