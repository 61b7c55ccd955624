// Stand-in for the engine's mobile-asset FirstPersonControl script: the game only switches it on and
// off (menu), so it has no behaviour.
using System;
using UnityEngine;

[Serializable]
public class FirstPersonControl : MonoBehaviour
{
}
