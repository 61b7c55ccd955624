using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class balaenemigo : MonoBehaviour
{
    /// <summary>
    /// Destroys the projectile when it touches an object tagged Player or pared, and any other tag
    /// leaves it untouched.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
            Object.Destroy(this.gameObject);
        if (collision.gameObject.tag == "pared")
            Object.Destroy(this.gameObject);
    }

    public virtual void Main()
    {
    }
}
