using UnityEngine;

/// <summary>
/// Component that a pooled prefab carries; EchoPoolManager attaches every copy to its pool and then
/// runs the object's own initialisation.
/// </summary>
public class EchoGameObject : MonoBehaviour {
    /// <summary>
    /// The pool this object belongs to; null until EchoPoolInit.
    /// </summary>
    [HideInInspector]
    public EchoPoolList echoObjectPool;

    /// <summary>
    /// Attaches this object to the pool.
    /// </summary>
    public void EchoPoolInit(EchoPoolList pool){
        echoObjectPool = pool;
        pool.Add(this);
    }

    /// <summary>
    /// The object's own initialisation; it runs after EchoPoolInit, so the pool is already known.
    /// A pooled object overrides it.
    /// </summary>
    public virtual void EchoPoolObjectInit(){
    }
}
