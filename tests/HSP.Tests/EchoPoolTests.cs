/*
 * Tests that an EchoPoolManager, once activated, fills its pool from a prefab with hidden, active
 * copies that share the pool list and the prefab's material, and that EchoListCallback ends on the
 * handler added last. PooledObject records the pool size at the moment its init runs, which shows
 * the order in which the manager adds a copy and initialises it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace HSP.Tests
{
    public class EchoPoolTests
    {
        class PooledObject : EchoGameObject
        {
            /// <summary>
            /// Starts at -1 so a copy whose init never ran can't pass for one that saw an empty
            /// pool.
            /// </summary>
            public int poolSizeAtInit = -1;

            public override void EchoPoolObjectInit()
            {
                poolSizeAtInit = echoObjectPool.Count;
            }
        }

        [Fact]
        public void AwakeFillsAHiddenPoolOfActiveCopiesSharingTheMaterial()
        {
            GameObject prefab = new GameObject("Prefab");
            prefab.AddComponent<PooledObject>();
            Material material = new Material();
            prefab.AddComponent<Renderer>().sharedMaterial = material;
            new GameObject("Child").transform.SetParent(prefab.transform);

            GameObject owner = new GameObject("Pool");
            // The owner stays inactive while the prefab and count are set, because activating it
            // is what runs Awake and builds the pool from those fields.
            owner.SetActive(false);
            EchoPoolManager manager = owner.AddComponent<EchoPoolManager>();
            manager.GameObjectPrefab = prefab;
            manager.NumberOfPoolObjects = 3;
            owner.SetActive(true);

            Assert.Equal(3, manager.echoObjectPool.Count);
            for (int i = 0; i < 3; i++)
            {
                PooledObject pooled = (PooledObject)manager.echoObjectPool[i];
                Assert.NotSame(prefab, pooled.gameObject);
                Assert.Same(manager.echoObjectPool, pooled.echoObjectPool);
                // Copy i sees a pool of i + 1, so each copy is already in the list when its own
                // init runs: the first copy sees 1 and the third sees 3.
                Assert.Equal(i + 1, pooled.poolSizeAtInit);
                Assert.Equal(HideFlags.HideInHierarchy | HideFlags.HideInInspector, pooled.gameObject.hideFlags);
                Assert.True(pooled.gameObject.activeSelf);
                Assert.Same(material, pooled.renderer.sharedMaterial);
                Transform child = Assert.Single(pooled.transform.Cast<Transform>());
                Assert.True(child.gameObject.activeSelf);
            }
        }

        [Fact]
        public void CallCreateNewObjectCallsTheHandlerSetLast()
        {
            EchoListCallback list = new EchoListCallback();
            string called = null;
            list.AddCallback(() => called = "first");
            list.AddCallback(() => called = "second");

            list.CallCreateNewObject();

            Assert.Equal("second", called);
        }
    }
}
