using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class valachoca : MonoBehaviour
{
    public GameObject instancia;
    public AudioClip disparosound;

    /// <summary>
    /// When the object touches one tagged suelohelipuerto, it spawns instancia at its own position
    /// and rotation and plays the clip there.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        // Other tags do nothing, and the object is neither destroyed nor constrained, so each new
        // contact with that ground repeats the effect.
        if (collision.gameObject.tag == "suelohelipuerto")
        {
            Object.Instantiate(this.instancia, this.transform.position, this.transform.rotation);
            AudioSource.PlayClipAtPoint(this.disparosound, this.transform.position);
        }
    }

    public virtual void Main()
    {
    }
}
