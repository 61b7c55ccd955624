/*
 * Turns an enemy projectile into an explosion when it hits an object tagged pared or Player. It
 * plays the misil's boom animation, spawns instancia at the projectile's pose, freezes the
 * projectile's position and plays a one-shot sound, and the projectile itself is not destroyed.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class balaeenemigo1 : MonoBehaviour
{
    public GameObject instancia;
    public GameObject misil;
    public AudioClip disparosound;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "pared")
        {
            this.misil.animation.Play("boom", PlayMode.StopAll);
            Object.Instantiate(this.instancia, this.transform.position, this.transform.rotation);
            // The assignment drops any previous constraint flags, and the ORs then add X and Z,
            // which stops the body without locking its rotation.
            this.transform.rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
            this.transform.rigidbody.constraints |= RigidbodyConstraints.FreezePositionX;
            this.transform.rigidbody.constraints |= RigidbodyConstraints.FreezePositionZ;
            AudioSource.PlayClipAtPoint(this.disparosound, this.transform.position);
        }
        if (collision.gameObject.tag == "Player")
        {
            this.misil.animation.Play("boom", PlayMode.StopAll);
            Object.Instantiate(this.instancia, this.transform.position, this.transform.rotation);
            this.transform.rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
            this.transform.rigidbody.constraints |= RigidbodyConstraints.FreezePositionX;
            this.transform.rigidbody.constraints |= RigidbodyConstraints.FreezePositionZ;
            // PlayClipAtPoint plays through a temporary audio source of its own, so the sound does
            // not depend on this object's AudioSource.
            AudioSource.PlayClipAtPoint(this.disparosound, this.transform.position);
        }
    }

    public virtual void Main()
    {
    }
}
