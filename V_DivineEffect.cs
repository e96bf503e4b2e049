/*
 * Destroys its own game object timeOut seconds after Awake, which is one second by default.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_DivineEffect : MonoBehaviour
{
    public float timeOut;
    public V_DivineEffect()
    {
        this.timeOut = 1f;
    }

    public virtual void Awake()
    {
                // Invoke finds DestroyNow by its string name, so renaming that method stops the
                // destruction without a compile error.
                this.Invoke("DestroyNow", this.timeOut);
    }         
    public virtual void DestroyNow()
    {
        UnityEngine.Object.DestroyImmediate(this.gameObject);
    }     
    public virtual void Main()
    {

    }
}
