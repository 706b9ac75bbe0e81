/*
 * On Awake, builds a fresh pool list and fills it with NumberOfPoolObjects hidden prefab
 * instances, each activated along with its direct children, given the prefab's shared material,
 * and handed the pool through EchoPoolInit before EchoPoolObjectInit.
 */
using UnityEngine;

public class EchoPoolManager : MonoBehaviour {
    [HideInInspector]
    public EchoPoolList echoObjectPool;
    
    public GameObject GameObjectPrefab;
    public int NumberOfPoolObjects = 2;

    void Awake(){
        echoObjectPool = new EchoPoolList();
        GameObject tempGo;
        EchoGameObject echoObject;
        for (int i=0; i< NumberOfPoolObjects;i++){
            tempGo = Instantiate(GameObjectPrefab) as GameObject;
            tempGo.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector;
            tempGo.SetActive(true);
            // Only direct children are activated; deeper descendants keep their own state.
            foreach(Transform child in tempGo.transform)
            {
                child.gameObject.SetActive(true);
            }
            tempGo.renderer.sharedMaterial = GameObjectPrefab.renderer.sharedMaterial;
            echoObject = tempGo.GetComponent<EchoGameObject>();
            echoObject.EchoPoolInit(echoObjectPool);
            echoObject.EchoPoolObjectInit();
        }
    }
}
