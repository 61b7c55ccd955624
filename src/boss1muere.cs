using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class boss1muere : MonoBehaviour
{
    public GameObject Enemy;
    public int leveln;

    /// <summary>
    /// Six is only the default scene index, because a value saved in the scene or prefab overrides
    /// it.
    /// </summary>
    public boss1muere()
    {
        this.leveln = 6;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Polls the Enemy's seguir component every frame and loads scene leveln once vida is zero
        // or negative.
        seguir script = (seguir)this.Enemy.GetComponent(typeof(seguir));
        if (!(script.vida > 0))
            Application.LoadLevel(this.leveln);
    }

    public virtual void Main()
    {
    }
}
