using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class paracodec : MonoBehaviour
{
    public virtual void Start()
    {
    }

    /// <summary>
    /// Each frame, the Animation on this object is switched off while the static CODEC.codecbutton
    /// flag is true and switched back on when the flag is false.
    /// </summary>
    public virtual void Update()
    {
        if (CODEC.codecbutton)
            this.animation.enabled = false;
        else
            this.animation.enabled = true;
    }

    public virtual void Main()
    {
    }
}
