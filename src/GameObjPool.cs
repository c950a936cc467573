/*
 * Pools reusable objects: MyListPool and MyStrBuilder hand out cleared List and StringBuilder
 * instances from static pools, and GameObjPool keeps queues of inactive GameObject copies keyed by
 * prefab name. Awake creates a persistent root and queues a load of a prefab collection; the load
 * callback fills mPrefabDict and starts CreateGameObjs, which pre-instantiates nCount copies of
 * each prefab over several frames. Get hands out a queued copy or a fresh instance. Put takes an
 * object back only when its name matches and a queue for that name exists. Typed overloads also
 * fetch a ComponentBase through ComponentFactory, register it in mCacheComList, and call OnReUse
 * or OnRecle on it. Update drops registered components whose GameObject has been destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Reflection;

internal class MyListPool<T>
{
    /// <summary>
    /// One pool per element type T, shared by all callers; no action runs on Get, and each list is
    /// cleared when it is recycled.
    /// </summary>
    private static readonly pools.ObjectPool<List<T>> s_ListPool = new pools.ObjectPool<List<T>>(null, l => l.Clear()); // 用來緩存List

    public static List<T> Get()
    {
        return s_ListPool.Get();
    }

    public static void Recycle(List<T> toRelease)
    {
        // A null argument is ignored, so callers may recycle without checking first.
        if (toRelease != null)
        {
            s_ListPool.Recycle(toRelease);
            toRelease = null;
        }
    }
}

//StringBuilder的緩存池
internal class MyStrBuilder
{
    /// <summary>
    /// The builder is cleared both when handed out and when recycled, so a builder from Get starts
    /// empty even if text was added to it after it was recycled.
    /// </summary>
    private static readonly pools.ObjectPool<StringBuilder> s_ListPool = new pools.ObjectPool<StringBuilder>(g => g.Clear(), r => r.Clear());

    static public StringBuilder Get()
    {
        return s_ListPool.Get();
    }

    static public void Recycle(StringBuilder toRelease)
    {
        if (toRelease != null)
        {
            s_ListPool.Recycle(toRelease);
            toRelease = null;
        }
    }

    /// <summary>The builder's text; the builder goes back to the pool.</summary>
    static public string ToStrRecycle(StringBuilder toRelease)
    {
        if (toRelease == null)
        {
            return string.Empty;
        }
        // The text is read before Recycle because recycling clears the builder; after this call
        // the caller must not use the builder again.
        string text = toRelease.ToString();
        Recycle(toRelease);
        return text;
    }
}

/// <summary>
/// GameObject Pool
/// </summary>
public class GameObjPool
{
    public bool UseGboPool { get; private set; } = false;
    /// <summary>
    /// Set once by Awake. Together with the mPrefabDict check, it stops a second Awake from
    /// creating another root and another load task.
    /// </summary>
    bool m_IsInit = false;
    /// <summary>
    /// Set true as soon as the prefab collection has loaded, before any pooled copies exist;
    /// CreateGameObjs may still be filling queues over later frames.
    /// </summary>
    public bool IsLoadFinish = false;

    Transform mGameObjectPoolTr;
    /// <summary>
    /// Prefab settings keyed by prefab name, filled in the load callback. It stays null until then,
    /// so Get finds no prefab before the load completes.
    /// </summary>
    Dictionary<string, PrefabItem> mPrefabDict;
    /// <summary>
    /// GameObject 緩存池
    /// </summary>
    Dictionary<string, Queue<GameObject>> mGoDict;
    /// <summary>
    /// Registered components keyed by CompName; only the first component with a given key is kept.
    /// </summary>
    Dictionary<int, ComponentBase> mCacheComList;

    //加載完成資源後，統一創建物件並設置為不移除
    //加載完成資源後，子對象采用異步加載
    public void Awake()
    {

        if (m_IsInit) return;

        if (mPrefabDict != null) return;

        m_IsInit = true;

        // The root's name includes the creation time, so each pool root can be told apart in the
        // hierarchy.
        string name = string.Format("[GameObjPool] {0}", DateTime.Now);
        GameObject goPoolTr = new GameObject(name);
        mGameObjectPoolTr = goPoolTr.transform;
        UnityEngine.Object.DontDestroyOnLoad(goPoolTr);

        mGoDict = new Dictionary<string, Queue<GameObject>>();
        mCacheComList = new Dictionary<int, ComponentBase>();
        // The root sits at y = 100000, so the loaded collection and the copies held under it stay
        // far away from scene content.
        goPoolTr.transform.position = new Vector3(0f, 100000f, 1f);

        // The callback receives the instantiated collection and runs later, so mPrefabDict and
        // every queue are empty or null until it fires.
        GameManager.gameManager.ABManager.AddLoadTask(new PrefabLoadTask("Prefab/UIPrefabCollction",
          (instGo, p1, p2, p3) =>
          {
              IsLoadFinish = true;
              instGo.transform.parent = mGameObjectPoolTr;
              mPrefabDict = new Dictionary<string, PrefabItem>();

              PrefabCollections[] comList = instGo.GetComponentsInChildren<PrefabCollections>();
              List<IEnumerator> tmpList = new List<IEnumerator>();
              foreach (var item in comList)
              {
                  // Collections that are null, inactive or have no item list are skipped, so their
                  // prefabs never enter the pool.
                  if (item != null && item.gameObject.activeSelf && item.mItems != null)
                  {
                      foreach (var prefabItem in item.mItems)
                      {
                          if (prefabItem != null)
                          {
                              // Each prefab gets an empty holder under its collection; pooled
                              // copies are parented to this mRootTr while they are idle.
                              GameObject itemGo = new GameObject(prefabItem.mPrefab.name);
                              itemGo.transform.parent = item.transform;
                              prefabItem.mRootTr = itemGo.transform;
                              // Dictionary.Add throws on a repeated key, so prefab names must be
                              // unique across all active collections.
                              mPrefabDict.Add(prefabItem.mPrefab.name, prefabItem);
                          }
                      }
                  }
              }

              // Instantiation is handed to a coroutine so the copies are spread over frames
              // instead of all being created inside this callback.
              StartCoroutineManager.inst.ProcessFun(CreateGameObjs());
          },
        goPoolTr, null, null, null));
    }
    
    /// <summary>
    /// Walks mPrefabDict, creating a queue per prefab name plus nCount inactive copies. iCount
    /// counts copies across all prefabs and is never reset: the first six copies are made before
    /// the first wait, then the coroutine waits for the end of a frame after each further copy. A
    /// prefab with nCount 0 still gets an empty queue, so Put accepts its objects.
    /// </summary>
    IEnumerator CreateGameObjs()
    {
        var iter = mPrefabDict.GetEnumerator();
        int iCount = 0;
        Int64 memSize = 0;
        string assemblyName = this.GetType().Assembly.FullName;
        while (iter.MoveNext())
        {
            PrefabItem pItem = iter.Current.Value;
            string name = pItem.mPrefab.name;

            Queue<GameObject> tGoQueue = null;
            if (!mGoDict.TryGetValue(name, out tGoQueue))
            {
                tGoQueue = new Queue<GameObject>();
                mGoDict[name] = tGoQueue;
            }
            bool bCreateInst = false;
            for (int i = 0; i < pItem.nCount; i++)
            {
                GameObject go = GameObject.Instantiate(pItem.mPrefab);
               
                if (!string.IsNullOrEmpty(pItem.compName))
                {
                    try
                    {
                        // The type must resolve in this class's own assembly; a name that does not
                        // resolve skips the component, but the copy is still pooled.
                        Type t = this.GetType().Assembly.GetType(pItem.compName);
                        if (null != t)
                        {
                            // Creates the instance by type name through its parameterless
                            // constructor and returns a handle, which Unwrap turns into the
                            // object.
                            System.Runtime.Remoting.ObjectHandle objHandler = Activator.CreateInstance(assemblyName, pItem.compName);
                            if (objHandler != null)
                            {
                                var comp = objHandler.Unwrap() as ComponentBase;
                                if (comp != null)
                                {
                                    // The component is initialised on the copy and registered with
                                    // ComponentFactory and mCacheComList. OnRecle then puts it in
                                    // its recycled state, matching what Put<T> does when an object
                                    // is returned.
                                    comp.ProcessInit(go);
                                    ComponentFactory.Inst.AddComponent(go, comp);
                                    ChacheCompnent(comp);
                                    comp.OnRecle();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure is only logged; the copy is still named, parented and queued
                        // below.
                        LogModule.ErrorLog("緩存對象構建異常 " + go.name + " " + pItem.compName + " " + e.ToString());
                    }
                }

                // The name must equal the prefab name, because Put rejects any object whose name
                // differs from its key.
                go.name = pItem.mPrefab.name;
                go.transform.parent = pItem.mRootTr;
                tGoQueue.Enqueue(go);
                // Queued copies are inactive, and Get hands them out as they are, without
                // activating them.
                UIChecker.SetActive(go, false);

                bCreateInst = true;
                iCount++;
                if (!bCreateInst) break;
                if (iCount > 5)
                {
                    yield return new WaitForEndOfFrame();
                }
            }
            tGoQueue = null;

        }
    }

    //遍历时mCacheComList不能修改，采用临时mRemoveList容器
    List<int> mRemoveList = new List<int>(); //为什么设计为自动销毁，而不是显式销毁呢？ 因为出现了，游戏场景对象自动销毁的情况！

    /// <summary>
    /// Runs each frame once initialised and removes registered components whose GameObject has been
    /// destroyed; Unity's null check is true for destroyed objects. Keys are gathered in
    /// mRemoveList and removed after the loop, because a Dictionary cannot be changed while its
    /// keys are enumerated.
    /// </summary>
    public void Update()
    {
        if (!m_IsInit || mCacheComList == null) return;
        foreach (var iKey in mCacheComList.Keys)
        {
            ComponentBase cmp = mCacheComList[iKey];
            if (cmp != null)
            {
                if (cmp.gameObject == null)
                {
                    // ComponentFactory is told to drop the component before its key is removed
                    // below.
                    RemoveCmp(cmp);
                    mRemoveList.Add(iKey);
                }
            }
        }
        if (mRemoveList.Count > 0)
        {
            for (int i = 0; i < mRemoveList.Count; i++)
            {
                mCacheComList.Remove(mRemoveList[i]);
            }
            mRemoveList.Clear();
        }
    }

    /// <summary>
    /// 做個統一管理組件銷毀和清除的接口
    /// </summary>
    /// <param name="inst"></param>
    private void ChacheCompnent(ComponentBase inst)
    {
        // A component whose CompName is already registered is not added, so the first one stays;
        // while mCacheComList is null (before Awake), registration is skipped.
        if (mCacheComList != null && !mCacheComList.ContainsKey(inst.CompName))
        {
            mCacheComList.Add(inst.CompName, inst);
        }
    }

    T CheckAndCreateComponent<T>(GameObject go) where T : ComponentBase
    {
        // Asks ComponentFactory for a component of type T on go and registers any non-null result;
        // a null result is returned as is.
        T vScript = ComponentFactory.Inst.CheckAndCreateComponent(go, typeof(T), true) as T;

        if (vScript != null)
        {
            ChacheCompnent(vScript);
        }
        return vScript;
    }

    /// <summary>
    /// 回到内存池后要删掉组件  temp 感覺大量删除会提高CPU
    /// </summary>
    /// <param name="cmp"></param>
    private void RemoveCmp(ComponentBase cmp)
    {
        ComponentFactory.Inst.RemoveComponent(cmp);
    }

    /// <summary>
    /// 弹出一个资源
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public GameObject Get(string name)
    {
        //如果緩存裡面沒有則實例化
        Queue<GameObject> goQueue = null;
        // A queued copy is returned as it sits: inactive and still under its holder, so the caller
        // must parent and activate it.
        if (mGoDict != null && mGoDict.TryGetValue(name, out goQueue))
        {
            if (goQueue.Count > 0)
            {
                GameObject go = goQueue.Dequeue();
                return go;
            }
        }

        // With an empty or missing queue, a prefab known to the pool is instantiated fresh, active
        // and named after the prefab, without touching the queue. An unknown name gives null.
        if (mPrefabDict != null && mPrefabDict.ContainsKey(name))
        {
            PrefabItem item = mPrefabDict[name];
            GameObject go = GameObject.Instantiate(item.mPrefab);
            UIChecker.SetActive(go, true); // 激活状态下添加组件Awake会被触发， 所以时机要控制， 游戏逻辑等待Awake触发后，再开始刷新数据

            go.name = item.mPrefab.name;
            return go;
        }
        return null;
    }

    /// <summary>
    /// Node树形结构
    /// </summary>
    /// <param name="name"></param>
    /// <param name="parent"></param>
    public void PutAllChild(string name, Transform parent)
    {
        // Always takes child 0, because each successful Put reparents that child under its holder
        // and the next child moves to index 0. The loop stops at the first failed Put, since that
        // child would stay at index 0. A null parent makes the condition false, so nothing
        // happens.
        while (parent?.childCount > 0)
        {
            if (!Put(name, parent?.GetChild(0)))
            {
                break;
            }
        }
    }

    /// <summary>
    /// 回收一个资源到Cache中，指定Prefab名字，需要缓存的类型，以及要回收的对象
    /// </summary>
    /// <param name="name"></param>
    /// <param name="go"></param>
    public bool Put(string name, GameObject go)
    {
        if (null == go)
        {
            LogModule.ErrorLog(name + " go is null");
            return false;
        }
        // Objects made by Get and CreateGameObjs carry the prefab name, so only those, or objects
        // named the same, are accepted.
        if (name != go.name)
        {
            LogModule.ErrorLog("資源回收異常===============" + name + " " + go.name);
            return false;
        }
        // A queue for a name exists only once CreateGameObjs has reached that prefab; before that
        // Put returns false and leaves the object where it is.
        if (mGoDict != null && mGoDict.TryGetValue(name, out var goQueue))
        {
            // Every key in mGoDict was taken from mPrefabDict, so this lookup finds the item.
            PrefabItem item = mPrefabDict[name];
            UIChecker.SetActive(go, false);
            go.transform.parent = item.mRootTr;
            goQueue.Enqueue(go);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 回收一个资源到Cache中，指定Prefab名字，需要缓存的类型，以及要回收的对象
    /// </summary>
    /// <param name="name"></param>
    /// <param name="tran"></param>
    public bool Put(string name, Transform tran)
    {
        // tran must be non-null, because its gameObject is read before the checks in Put run.
        return Put(name, tran.gameObject);
    }

    ////在池子里面建立树行结构对象
    GameObject AddChild(string childName, GameObject parent, bool active = true, GameObject prefab = null)
    {
        return AddChild(childName, parent?.transform, active, prefab);
    }

    /// <summary>
    /// t添加子节点
    /// </summary>
    /// <param name="childName"></param>
    /// <param name="parent"></param>
    /// <param name="active"></param>
    /// <returns></returns>
    GameObject AddChild(string childName, Transform parent, bool active = true, GameObject prefab = null)
    {
        // Tries the pool first. Only when the pool has no object for childName and a prefab is
        // given is that prefab instantiated, named childName so that a later Put under the same
        // name accepts it.
        bool bInstant = false;
        GameObject go = Get(childName);
        if (null == go && null != prefab)
        {
            ProfilerUtil.BeginSample(" GameObjPool.AddChild-Instantiate");

            go = UnityEngine.Object.Instantiate(prefab);
            go.name = childName;
            UIChecker.SetParent(go.transform, parent, active);
            UIChecker.SetActive(go, active);
            bInstant = true;

            ProfilerUtil.EndSample();
        }
        //如果缓存里面没有找到这个对象 则直接返回
        if (null == go) return null;

        // A fresh instance was already parented and activated above; a pooled object is only
        // parented, with the active flag passed to SetParent.
        if (!bInstant)
        {
            UIChecker.SetParent(go.transform, parent, active);
        }
        return go;
    }

    /// <summary>
    /// 弹出一个资源并创建组件对象
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public T Get<T>(string name) where T : ComponentBase
    {
        // Takes a pooled or fresh object, then its T component from ComponentFactory, and runs
        // OnReUse on it. If no component comes back, the case is logged and null is returned.
        GameObject obj = Get(name);
        if (null != obj)
        {
            T vScript = CheckAndCreateComponent<T>(obj);
            if (vScript != null)
            {
                vScript.OnReUse();
            }
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", name, typeof(T)));
            }
            return vScript;
        }
        return null;
    }

    /// <summary>
    /// 回收对象的时候依赖特定的组件对象
    /// </summary>
    /// <param name="name"></param>
    /// <param name="tran"></param>
    public bool Put<T>(string name, Transform tran) where T : ComponentBase
    {
        // A null tran, or one without a T known to ComponentFactory, is refused before anything is
        // moved.
        if (null == tran || ComponentFactory.Inst.GetComponent<T>(tran.gameObject, null) == null)
        {
            LogModule.ErrorLog("資源回收異常===============" + name);
            return false;
        }
        // OnRecle runs whether or not the object went back into a queue. True is returned only
        // when Put succeeded and the component was found, and a false result stops PutAllChild<T>.
        if (Put(name, tran?.gameObject))
        {
            T vScript = ComponentFactory.Inst.GetComponent<T>(tran.gameObject, null);
            if (vScript != null)
            {
                vScript.OnRecle();
                return true;
            }
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", name, typeof(T)));
            }
        }
        else
        {
            T vScript = ComponentFactory.Inst.GetComponent<T>(tran.gameObject, null);
            vScript.OnRecle();
        }
        return false;
    }


    /// <summary>
    /// 添加子对象并创建组件对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="childName"></param>
    /// <param name="parent"></param>
    /// <param name="active"></param>
    /// <returns></returns>
    public T AddChild<T>(string childName, Transform parent, bool active = true, GameObject prefab = null) where T : ComponentBase
    {
        // Same component step as Get<T>, but the object comes from AddChild, so it is already
        // parented under parent; the profiler sample covers only the component step.
        GameObject go = AddChild(childName, parent, active, prefab);
        if (null != go)
        {
            ProfilerUtil.BeginSample(" GameObjPool.AddChild");

            T vScript = CheckAndCreateComponent<T>(go);
            if (vScript != null)
            {
                vScript.OnReUse();
            }
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", childName, typeof(T)));
            }

            ProfilerUtil.EndSample();

            return vScript;
        }
        return null;
    }

    /// <summary>
    /// 添加子对象并创建组件对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="childName"></param>
    /// <param name="parent"></param>
    /// <param name="active"></param>
    /// <returns></returns>
    public T AddChild<T>(string childName, GameObject parent, bool active = true, GameObject prefab = null) where T : ComponentBase
    {
        // GameObject overload: parent's transform is used, and a null parent passes a null
        // transform.
        GameObject go = AddChild(childName, parent, active, prefab);
        if (null != go)
        {
            T vScript = CheckAndCreateComponent<T>(go);
            if (vScript != null)
            {
                vScript.OnReUse();
            }
            else
            {
                LogModule.ErrorLog(string.Format("{0}-{1} vScript Is Null", childName, typeof(T)));
            }
            return vScript;
        }
        return null;
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="go"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public T InitCmp<T>(GameObject go, GameObject parent) where T : ComponentBase
    {
        // No pool lookup: the given object is parented and its component is fetched or created and
        // reused, so objects built outside the pool get the same setup.
        UIChecker.SetParent(go, parent);
        T vScript = CheckAndCreateComponent<T>(go);
        if (vScript != null)
        {
            vScript.OnReUse();
        }
        else
        {
            LogModule.ErrorLog(string.Format("InitCmp {0}-{1} vScript Is Null", go.name, typeof(T)));
        }
        return vScript;
    }

    /// <summary>
    /// 遞歸回收掛有指定組件包括子對象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="name"></param>
    /// <param name="parent"></param>
    public void PutAllChild<T>(string name, Transform parent) where T : ComponentBase
    {
        // Same child-0 loop as PutAllChild, but it also stops at the first child that has no T
        // component.
        while (parent?.childCount > 0)
        {
            if (!Put<T>(name, parent?.GetChild(0)))
            {
                break;
            }
        }
    }
}
