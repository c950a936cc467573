/*
 * Runs a component layer that lives beside GameObjects but is not a MonoBehaviour: ComponentBase
 * objects are registered in ComponentFactory by GameObject instance ID and type name, and driven
 * by explicit calls instead of engine messages. ComponentBaseTool's extension methods find or
 * create a component through the factory and can hang it under a parent component. A component
 * must go through ProcessInit before ProcessUpdate, SetRootObjActive callbacks or AddComp2Comp do
 * anything. It records the children, timers and coroutines it starts, and ProcessDispose undoes
 * them, runs OnDisable/OnDestroy and ends in Recyle, which clears its object references.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public static class ComponentBaseTool
{
    #region 逻辑以后加入的

    /// <summary>
    /// Looks up a component already registered for obj under T's short type name and returns it as
    /// is (only raising bNeedInit), without attaching it to baseCom. Otherwise the factory creates,
    /// registers and, when needInit is true, initialises a new one, which is then added to
    /// baseCom's children. A destroyed or null obj gives null.
    /// </summary>
    public static T AddComponent<T>(this GameObject obj, ComponentBase baseCom, bool needInit = true, GameObject preObj = null)
                    where T : ComponentBase
    {
        Type ttype = typeof(T);
        if (!obj)
        {
            return default(T);
        }
        ComponentBase comp = ComponentFactory.Inst.GetComponent(obj, ttype.Name);
        if (comp != null)
        {
            if (needInit)
            {
                comp.bNeedInit = true;
            }
            return comp as T;
        }

        comp = ComponentFactory.Inst.CheckAndCreateComponent(obj, ttype, needInit, preObj);
        // With needInit false the factory skipped ProcessInit, so the new component stays
        // uninitialised until ProcessInit or ShowOrHide(true) is called.
        comp.bNeedInit = needInit;
        ComponentBase resultComp = StaticAddComp2Comp(comp, baseCom);
        

        return resultComp as T;
    }

    /// <summary>The component of type T on obj, made when missing; not attached to any parent component.</summary>
    public static T CheckAndAddComp<T>(this GameObject obj, bool needInit = true, GameObject preObj = null) where T : ComponentBase
    {
        return obj.AddComponent<T>(null, needInit, preObj);
    }

    /// <summary>Points the button's click at the given callback, replacing what it called before.</summary>
    public static void ReLocateCmp(this UIButton btn, EventDelegate.Callback callback)
    {
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, callback);
        }
    }

    /// <summary>
    /// AddComp2Comp only stores the child when baseCom has a child list, that is after baseCom's
    /// ProcessInit and before its ProcessDispose; otherwise the child is returned but not tracked.
    /// </summary>
    private static ComponentBase StaticAddComp2Comp(ComponentBase com, ComponentBase baseCom)
    {
        if (baseCom != null)
        {
            baseCom.AddComp2Comp(com);
        }
        return com;
    }


    #endregion
}

public class ComponentBase
{

    /// <summary>
    /// Children whose ProcessUpdate runs from this one's and which are removed through the factory
    /// when this one is disposed while hidden. Pooled list, taken in ProcessInit and returned in
    /// ProcessDispose.
    /// </summary>
    private List<ComponentBase> allChildCompoent;

    /// <summary>
    /// IDs from CreateAndAddTimer, each removed from TimerManager in ProcessDispose. Pooled list
    /// made on first use.
    /// </summary>
    private List<int> allTimerIDs; //普通Timer

    public long InstanceId;
 
    /// <summary>
    /// 父GameObject
    /// </summary>
    public GameObject gameObject;


    public Transform transform;

    public virtual void Awake() { }

    public virtual void Update() { }

    public virtual void OnEnable() { }

    public virtual void OnDisable() { }

    public virtual void OnDestroy() { }
    //如果返回true就代表组件自己managerOnShow();
    public virtual bool OnComponentShow()
    {
        return false;
    }
    //如果返回true就代表组件自己managerOnHide();
    public virtual bool OnComponentHide()
    {
         
        return false;
    }
    /// <summary>
    /// When true, the factory's RemoveComponent unregisters this component but does not call
    /// ProcessDispose on it.
    /// </summary>
    public bool fromGoBack = false;   // 是否从对象池中回收

    /// <summary>
    /// Coroutines started by AddAndProcessCoroutine; ProcessDispose stops them and clears the list
    /// but keeps it.
    /// </summary>
    private List<IEnumerator> allCoroutineKeys = null;


    private bool isActive = false;


    private bool isInit = false;

    private AttributeList attrlistComp = null;

    /// <summary>
    /// Starts true; ShowOrHide(true) and Recyle set it false. While false, ProcessDispose stops
    /// after timers and coroutines and returns before removing children or calling
    /// OnDisable/OnDestroy.
    /// </summary>
    private bool compIsHide = true;  //当条件为false并且为隐藏状态时才会释放其他

    /// <summary>
    /// -1 until ProcessInit runs with a GameObject, then that object's instance ID; the factory's
    /// RemoveComponent(ComponentBase) uses it as the registry key, so while it is -1 that call
    /// finds nothing.
    /// </summary>
    private int compName = -1;
    private string rootCompName = "";



    #region IsInited

    public bool bNeedInit
    {
        get { return m_bNeedInit; }
        set { m_bNeedInit = value; }
    }

    /// <summary>
    /// Read by ProcessDispose: when true, OnDisable/OnDestroy run even if the component never
    /// initialised. Recyle resets it to true.
    /// </summary>
    private bool m_bNeedInit = true; //当为false时是表示是要关闭再显示的组件
        
    public bool IsInited
    {
        get
        {
            return isInit;
        }
    }
    #endregion


    #region Timer

    /// <summary>
    /// 是否是Timeer,或者Update
    /// false为Update
    /// true为timer
    /// </summary>
    public bool IsUpdateTimer = false;
    /// <summary>
    /// update类型
    /// </summary>
    public UpdateTimerType updateTimerType = UpdateTimerType.NotTimer;

    #endregion


    /// <summary>
    /// When set, ProcessDispose unregisters this component from UIManager.
    /// </summary>
    public bool IsPanel = false;
    /// <summary>
    /// When set, ProcessDispose unregisters this component from GameManager.
    /// </summary>
    public bool IsObj = false;

	/// <summary>
	/// When false, Recyle(false), the call ProcessDispose makes, returns at once and the component
	/// keeps its GameObject and transform.
	/// </summary>
	public bool canDestory = true;


    /// <summary>
    /// Walks the child tree depth first: each child's ProcessUpdate runs before this one's own
    /// Update. Children with IsUpdateTimer are skipped because they are registered with
    /// TimerManager through CreateUpdateTimer. Nothing runs when the GameObject is gone or its own
    /// active flag is off (activeSelf, so an inactive parent does not stop it) or before
    /// ProcessInit.
    /// </summary>
    public void ProcessUpdate()
    {
        if (!gameObject || !gameObject.activeSelf)
        {
            return;
        }
        if (!isInit)
        {
            return;
        }

        if (allChildCompoent != null)
        {
            for (int i = 0; i < allChildCompoent.Count; i++)
            {
                if (allChildCompoent[i].IsUpdateTimer)
                {
                    continue;
                }
                allChildCompoent[i].ProcessUpdate();
            }
        }

        if (IsUpdateTimer)
        {
            return;
        }

        Update();
    }

    public virtual void OnPreDestroy() { }
    public virtual void OnRecle() { }
    public virtual void OnReUse() { }

    /// <summary>
    /// Tears down in a fixed order: OnPreDestroy, timers, update timer, coroutines, then (only
    /// while hidden) children, panel/object registrations, OnDisable/OnDestroy and Recyle.
    /// </summary>
    public void ProcessDispose()
    {


        // OnPreDestroy runs first so an override still sees its timers and children; its exception
        // is logged so teardown goes on.
        try
        {
            OnPreDestroy();
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog((null != gameObject ? gameObject.name : "gameObject Is Nil") + " " + ex);
        }
        
        if (allTimerIDs != null)
        {
            //释放资源
            for (int i = 0; i < allTimerIDs.Count; ++i)
            {
                TimerManager.Inst.RemoveTimer(allTimerIDs[i]);
            }

            // The list goes back to the pool and the field is nulled, so a later CreateAndAddTimer
            // takes a fresh list.
            MyListPool<int>.Recycle(allTimerIDs);
            allTimerIDs = null;
        }

        if (IsUpdateTimer)
        {
            TimerManager.Inst.RemoveUpdateTimer(updateTimerType, this);
        }

        if (allCoroutineKeys != null)
        {
            for (int i = 0; i < allCoroutineKeys.Count; i++)
            {
                IEnumerator ie = allCoroutineKeys[i];
                if (ie == null)
                {
                    continue;
                }
                StartCoroutineManager.inst.RemoveCoroute(ie);
            }
            allCoroutineKeys.Clear();
        }

        // A shown component (compIsHide false) keeps its children, registrations and references;
        // only its timers and coroutines are stopped.
        if (compIsHide == false)
        {
            return;
        }

        if (allChildCompoent != null)
        {
            for (int i = 0; i < allChildCompoent.Count; i++)
            {
                ComponentBase com = allChildCompoent[i];
                if (com == null)
                {
                    continue;
                }
                // The factory unregisters the child and, unless its fromGoBack is set, calls its
                // ProcessDispose, so the teardown recurses down the tree.
                ComponentFactory.Inst.RemoveComponent(com);
            }
            MyListPool<ComponentBase>.Recycle(allChildCompoent);
            allChildCompoent = null;
        }



        if (IsPanel)
        {
            UIManager.Instance().RemoveComponentBase<ComponentBase>(this);
        }

        if (IsObj)
        {
            GameManager.gameManager.RemoveComponentBase<ComponentBase>(this);
        }

        attrlistComp = null;

        // With m_bNeedInit true the callbacks run even when ProcessInit never ran; with it false
        // they run only for an initialised component.
        if (m_bNeedInit == true)
        {
            OnDisable();
            OnDestroy();
        }
        else
        {
            if (isInit == true)
            {
                OnDisable();
                OnDestroy();
            }
        }

        isInit = false;

        Recyle(false);
    }

    /// <summary>
    /// 强制完全初始化
    /// </summary>
    public void ForceInit()
    {
        ForceProcessInit();
    }

    /// <summary>
    /// 强制完全初始化
    /// </summary>
    /// <param name="obj"></param>
    public void ForceProcessInit(GameObject obj = null)
    {
        // Clearing isInit makes ProcessInit run Awake again; the existing child list is kept.
        isInit = false;
        if (obj != null)
        {
            gameObject = obj;
        }
        ProcessInit(obj);
    }
    /// <summary>
    /// 执行主入口
    /// </summary>
    /// <param name="obj"></param>
    public virtual ComponentBase ProcessInit(GameObject obj = null)
    {
        if (isInit)
        {
            return this;
        }
        if (obj != null)
        {
            gameObject = obj;
        }
        // A pooled list is taken only when none exists, so children added earlier stay tracked.
        if (allChildCompoent == null)
        {
            allChildCompoent = MyListPool<ComponentBase>.Get();
        }
        if (gameObject != null)
        {
            compName = gameObject.GetInstanceID();
            transform = gameObject.transform;
            attrlistComp = gameObject.GetComponent<AttributeList>();
        }

        try
        {
            Awake();
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog((null != gameObject ? gameObject.name : "gameObject is nil") + " " + ex);
        }
        // Set even when Awake threw, so a failed Awake is not retried by later ProcessInit calls.
        isInit = true;

        return this;
    }

    #region Function


    public Transform[] GeneralAllChild()
    {
        return null;
    }


    public ComponentBase GetComponent<T>(T tclass)
                    where T : ComponentBase
    {
        return gameObject.GetComponent<T>();
    }

    /// <summary>A copy of the object (a prefab or an object of the scene), as the engine makes it.</summary>
    public static T Instantiate<T>(T original) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate(original);
    }

    public static T Instantiate<T>(T original, Transform parent) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate(original, parent);
    }

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate(original, position, rotation);
    }

    /// <summary>The engine component of type T on this component's GameObject.</summary>
    public T GetComponent<T>()
    {
        return gameObject != null ? gameObject.GetComponent<T>() : default(T);
    }

    /// <summary>The engine components of type T on this component's GameObject and its active children.</summary>
    public T[] GetComponentsInChildren<T>()
    {
        return gameObject != null ? gameObject.GetComponentsInChildren<T>() : new T[0];
    }

    public T CreateComponent<T>(T cl, GameObject obj) where T : new()
    {
        T obj2 = Activator.CreateInstance<T>();
        return obj2;
    }


   

    /// <summary>
    /// Does nothing before ProcessInit (no list yet). The same component can be added twice, as
    /// nothing checks for duplicates.
    /// </summary>
    public ComponentBase AddComp2Comp(ComponentBase com)
    {
        if (allChildCompoent != null)
        {
            allChildCompoent.Add(com);
        }
        return com;
    }

    /// <summary>
    /// A null enumerator is ignored; otherwise it is started through StartCoroutineManager and
    /// recorded so ProcessDispose can stop it.
    /// </summary>
    public void AddAndProcessCoroutine(IEnumerator ie)
    {
        if (ie != null)
        {
            if (allCoroutineKeys == null)
            {
                allCoroutineKeys = MyListPool<IEnumerator>.Get();
            }
            StartCoroutineManager.inst.ProcessFun(ie);
            allCoroutineKeys.Add(ie);
        }
    }

    public void RemoveCoroutine(IEnumerator ie)
    {
        if (ie != null)
        {
            StartCoroutineManager.inst.RemoveCoroute(ie);
            if (allCoroutineKeys != null)
            {
                allCoroutineKeys.Remove(ie);
            }
        }
    }

    /// <summary>
    /// After this, ProcessUpdate skips this component's Update and its parent skips it;
    /// ProcessDispose removes it from TimerManager using the type stored here.
    /// </summary>
    public void CreateUpdateTimer(UpdateTimerType type)
    {
        updateTimerType = type;
        IsUpdateTimer = true;
        TimerManager.Inst.CreateUpdateTimer(type, this);
    }

    /// <summary>
    /// Creates the timer in TimerManager and records its ID so ProcessDispose removes it.
    /// </summary>
    public int CreateAndAddTimer(float delayStartTime, float delayOnceTime, int loopCount, bool isFrame,
                                Timer.ProcessOnceCallBack callback1 = null, object o1 = null,
                                 Timer.FinishAllCallBack callback2 = null, object o2 = null)
    {
        int timerID = TimerManager.Inst.CreateTimer(delayStartTime, delayOnceTime, loopCount, isFrame, callback1, o1, callback2, o2);
        if (allTimerIDs == null)
        {
            allTimerIDs = MyListPool<int>.Get();
        }
        allTimerIDs.Add(timerID);

        return timerID;
    }

    /// <summary>
    /// Forgets the ID and stops the timer in TimerManager. -1 is ignored.
    /// </summary>
    public void CheckAndRemoveTimer(int timerID)
    {
        if (allTimerIDs == null || timerID == -1)
        {
            return;
        }
        allTimerIDs.Remove(timerID);
        TimerManager.Inst.RemoveTimer(timerID);
    }

    /// <summary>
    /// Stops the timer only when this component recorded the ID, and returns whether it did.
    /// CheckAndRemoveTimer instead stops the timer even when the ID was not recorded here.
    /// </summary>
    public bool RemoveTimer(int timerID)
    {
        if (allTimerIDs == null || allTimerIDs.Count == 0)
        {
            return false;
        }

        bool result = allTimerIDs.Remove(timerID);
        if (result)
        {
            TimerManager.Inst.RemoveTimer(timerID);
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// 组件回收
    /// </summary>
    /// <param name="b"></param>
    public void Recyle(bool b = false)
    {
		if( !b && !canDestory )
			return;
		
        gameObject = null;
        compIsHide = false;
        m_bNeedInit = true;
        transform = null;
        updateTimerType = UpdateTimerType.NotTimer;
        IsUpdateTimer = false;

        ComponentPools.inst.RemoveComponent(this);
    }
    #endregion


    /// <summary>Destroys a Unity object at the end of the frame, as MonoBehaviour.Destroy does.</summary>
    public static void Destroy(UnityEngine.Object obj)
    {
        UnityEngine.Object.Destroy(obj);
    }

    /// <summary>
    /// 激活或关闭
    /// </summary>
    /// <param name="b"></param>
    public void SetRootObjActive(bool b)
    {
        if (gameObject != null)
        {
            if(gameObject.activeSelf != b)
            {
                gameObject.SetActive(b);
            }            
        }
        if (isInit)
        {
            if (b)
            {
                if (!OnComponentShow())
                {
                    OnEnable();
                }
            }
            else
            {
                if (!OnComponentHide())
                {
                    OnDisable();
                }
            }
        }

    }
    public void ShowOrHide(bool isShow)
    {
        // Hiding marks the component hidden and deactivates it. Showing clears compIsHide, runs
        // ProcessInit (which returns at once if already initialised) and activates it again.
        if (!isShow)
        {
            compIsHide = true;
            SetRootObjActive(false);
        }
        else
        {
            compIsHide = false;
            ProcessInit();
            SetRootObjActive(true);
        }
    }

    #region Comp

    public T CheckAndAddComp<T>(GameObject obj, bool needInit = true,GameObject preObj = null) where T : ComponentBase
    {
        return (T)CheckAndAddComp(obj, typeof(T), needInit, preObj);
    }

    /// <summary>
    /// Same flow as the AddComponent extension, but a new component becomes a child of this one. A
    /// component found already registered is returned without being added here, and needInit only
    /// raises its flag without running ProcessInit.
    /// </summary>
    public ComponentBase CheckAndAddComp(GameObject obj, Type type, bool needInit = true, GameObject preObj = null)
    {
        if (type == null) return null;
        if (!obj)
        {
            return null;
        }
        ProfilerUtil.BeginSample("ComponentBase.GetComponent");
        ComponentBase comp = ComponentFactory.Inst.GetComponent(obj, type.Name);
        ProfilerUtil.EndSample();
        if (comp != null)
        {
            if (needInit)
            {
                comp.m_bNeedInit = true;
            }
            return comp;
        }

        ProfilerUtil.BeginSample("ComponentBase.CheckAndCreateComponent");
        comp = ComponentFactory.Inst.CheckAndCreateComponent(obj, type, needInit, preObj);
        ProfilerUtil.EndSample();
		
		
        comp.m_bNeedInit = needInit;
        
        ComponentBase resultComp = AddComp2Comp(comp);
        return resultComp;
    }

    /// <summary>
    /// Needs an initialised component, since it reads allChildCompoent directly. Walks backwards so
    /// RemoveAt does not skip the next entry.
    /// </summary>
    public void RemoveChildObj(GameObject go)
    {
        for (int i = allChildCompoent.Count - 1; i >= 0; --i)
        {
            ComponentBase comp = allChildCompoent[i];
            if (comp.gameObject && comp.gameObject == go)
            {
                ComponentFactory.Inst.RemoveComponent(comp);
                allChildCompoent.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// Unregisters and disposes tcomp through the factory, then drops it from the child list; needs
    /// an initialised component.
    /// </summary>
    public void RemoveChildComponent(ComponentBase tcomp)
    {
        ComponentFactory.Inst.RemoveComponent(tcomp);
        allChildCompoent.Remove(tcomp);
    }
    /// <summary>
    /// 删除对象
    /// </summary>
    public void DeleteChildObj(GameObject go, bool bImmediate = false)
    {
        // Components are removed while the object still exists; Destroy then takes effect at the
        // end of the frame, DestroyImmediate at once.
        RemoveChildObj(go);
        if (bImmediate)
        {
            GameObject.DestroyImmediate(go);
        }
        else
        {
            GameObject.Destroy(go);
        }
    }
    #endregion

    #region Set|Get

    public bool IsActive
    {
        get { return isActive; }
        set { isActive = value; }
    }

    public int CompName
    {
        get
        {
            return compName;
        }
    }
    public string GetRootCompName()
    {
        return rootCompName;
    }
    public AttributeList GetAttrList()
    {
        return attrlistComp;
    }
    /// <summary>
    /// Compares against the GameObject instance ID cached in ProcessInit, not against a name.
    /// </summary>
    public bool IsEqualObjName(int str)
    {
        return str == CompName;
    }
    #endregion

    #region

    private string GetRootObjName()
    {
        if (gameObject == null)
        {
            return "";
        }
        return gameObject.name;
    }

    #endregion



}
