/*
 * Stores one parameterless handler, replaced on each AddCallback, which CallCreateNewObject
 * invokes.
 */
using UnityEngine;

public class EchoListCallback {
    public bool dynamicAdd = false;


    #region CreateNewObject
    public delegate void CreateNewObject ();
    public event CreateNewObject callback;
    public void AddCallback(CreateNewObject icallback){
        callback = icallback;
    }
    public void CallCreateNewObject(){
        // AddCallback must run first, since callback is otherwise null.
        callback();
    }
    #endregion
}
