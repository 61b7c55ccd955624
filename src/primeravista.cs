using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class primeravista : MonoBehaviour
{
    public GUIStyle PersonStyle;
    public bool vistaprimera;

    /// <summary>
    /// Start clears the flag without touching the Camera, so the button shown first is the one that
    /// enables the Camera.
    /// </summary>
    public virtual void Start()
    {
        this.vistaprimera = false;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Both buttons share one rectangle, and the flag decides which label is drawn. Clicking the
    /// one shown flips the Camera's enabled state and the flag together.
    /// </summary>
    public virtual void OnGUI()
    {
        if (this.vistaprimera && GUI.Button(new Rect(650, 160, 110, 40), "First person view", this.PersonStyle))
        {
            ((Camera)this.GetComponent(typeof(Camera))).enabled = false;
            this.vistaprimera = false;
        }
        if (!this.vistaprimera && GUI.Button(new Rect(650, 160, 110, 40), "Thirt person view", this.PersonStyle))
        {
            ((Camera)this.GetComponent(typeof(Camera))).enabled = true;
            this.vistaprimera = true;
        }
    }

    public virtual void Main()
    {
    }
}
