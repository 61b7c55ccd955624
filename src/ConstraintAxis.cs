/*
 * Serializable axis choice whose values 0 to 2 stand for X, Y and Z.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public enum ConstraintAxis
{
    X = 0,
    Y = 1,
    Z = 2
}
