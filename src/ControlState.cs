/*
 * Seven serializable touch-control states, from waiting for touches through moving, zooming or
 * rotating to waiting for release.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public enum ControlState
{
    WaitingForFirstTouch = 0,
    WaitingForSecondTouch = 1,
    MovingCharacter = 2,
    WaitingForMovement = 3,
    ZoomingCamera = 4,
    RotatingCamera = 5,
    WaitingForNoFingers = 6
}
