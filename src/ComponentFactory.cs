/*
 * Keeps one process-wide registry, the static allShowComponents, mapping a GameObject instance ID
 * to a table of ComponentBase objects keyed by their short type name, so each GameObject holds at
 * most one component per type name. CheckAndCreateComponent finds or creates a component,
 * registers it and can initialise it; RemoveComponent unregisters one and disposes it. The child
 * searches walk the Transform hierarchy and query the registry at each object. ReleaseUnuseObj
 * purges entries whose component lost its GameObject, and RemoveAll disposes nearly everything
 * when returning to login.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ComponentFactory
{
    /// <summary>
    /// Each construction assigns a new, empty allShowComponents, so creating another factory or
    /// setting Inst to one drops every registration.
    /// </summary>
    public ComponentFactory()
    {
        allShowComponents = new Dictionary<int, Dictionary<string, ComponentBase>>();
    }


    //销毁无用组件
    public static void ReleaseUnuseObj()
    {
        if (allShowComponents != null)
        {
            objRemoveLst.Clear();

            foreach (var iter in allShowComponents)
            {
                List<ComponentBase> listNullRemember = MyListPool<ComponentBase>.Get();

                int id = iter.Key;
                Dictionary<string, ComponentBase> tDicCompnent = iter.Value;
                foreach (var liter in tDicCompnent)
                {
                    ComponentBase item = liter.Value;
                    if (null == item.gameObject)
                    {
                        listNullRemember.Add(item);
                    }
                }

                for (int i = 0; i < listNullRemember.Count; i++)
                {
                    ComponentBase item = listNullRemember[i];
                    // Removed under the runtime type name, the same key AddComponent used.
                    tDicCompnent.Remove(item.GetType().Name);
                    Utils.SetFieldsToNull(item);
                }
                MyListPool<ComponentBase>.Recycle(listNullRemember);

                if (tDicCompnent.Count <= 0)
                {
                    objRemoveLst.Add(id);
                }
            }

            for (int j = 0; j < objRemoveLst.Count; j++)
            {
                allShowComponents.Remove(objRemoveLst[j]);
            }
        }
    }
    #region 逻辑以后加的



    public static Dictionary<int, Dictionary<string, ComponentBase>> allShowComponents = null;

    /// <summary>
    /// Scratch list of instance IDs whose tables became empty, cleared at the start of each
    /// ReleaseUnuseObj.
    /// </summary>
    public static List<int> objRemoveLst = MyListPool<int>.Get();

    private static ComponentFactory inst = null;
    /// <summary>
    /// Created on first read; the registry itself is static and shared by every instance.
    /// </summary>
    public static ComponentFactory Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new ComponentFactory();
            }
            return inst;
        }
        set
        {
            inst = value;
        }
    }


    /// <summary>
    /// 添加组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    /// 
    public T CheckAndCreateComponent<T>(GameObject obj, bool needInit = true, GameObject prefabObj = null) where T : ComponentBase
    {
        return (T)CheckAndCreateComponent(obj, typeof(T), needInit, prefabObj);
    }

    /// <summary>
    /// obj must be non-null, as its transform and instance ID are read. An existing component is
    /// returned, re-registered (a no-op) and, with needInit, passed to ProcessInit, which returns
    /// early if it already ran.
    /// </summary>
    public ComponentBase CheckAndCreateComponent(GameObject obj, Type type, bool needInit = true, GameObject prefabObj = null)
    {
        ComponentBase comp = GetComponent(obj, type.Name);
        if (comp == null)
        {
            // The pool makes a new instance with Activator.CreateInstance, so the type needs a
            // public parameterless constructor.
            comp = ComponentPools.GetInst().GetComponentInPools(obj, type);
            comp.gameObject = obj;
            comp.transform = obj.transform;
        }

        AddComponent(comp.gameObject, comp);

        // ProcessInit(obj) also records obj's instance ID in CompName, which RemoveComponent later
        // needs.
        if (needInit) comp.ProcessInit(obj);
        return comp;
    }



    /// <summary>
    /// The first component registered under a type name wins: a second one of the same type on the
    /// same object is not stored.
    /// </summary>
    public void AddComponent(GameObject o, ComponentBase comp)
    {

        Dictionary<string, ComponentBase> tmpDicCpms = null;



        int tmpID = o.GetInstanceID();

        allShowComponents.TryGetValue(tmpID, out tmpDicCpms);

        if (tmpDicCpms == null)
        {
            tmpDicCpms = new Dictionary<string, ComponentBase>();
        }

        if (!tmpDicCpms.ContainsKey(comp.GetType().Name))
            tmpDicCpms.Add(comp.GetType().Name, comp);


        allShowComponents[tmpID] = tmpDicCpms;
    }

    public T GetComponent<T>(GameObject o, GameObject prefabObj = null) where T : ComponentBase
    {
        ComponentBase t= GetComponent(o, typeof(T).Name,prefabObj);

        if (t == null)
            return null;

        return t as T;
    }
    /// <summary>
    /// 获取指定组件
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="compName"></param>
    /// <returns></returns>
    public ComponentBase GetComponent(GameObject obj, string compName, GameObject prefabObj = null)
    {
        GameObject tObj = obj;
        if (prefabObj != null)
        {
            tObj = prefabObj;
        }

        return GetComponent(tObj.GetInstanceID(), compName);
    }

    private ComponentBase GetComponent(int objName, string ttype)
    {
        Dictionary<string, ComponentBase> tmpDicCon = null;
        allShowComponents.TryGetValue(objName, out tmpDicCon);
        if (tmpDicCon == null)
        {
            return null;
        }

        ComponentBase tmp = null;

        tmpDicCon.TryGetValue(ttype, out tmp);
        return tmp;
    }

    /// <summary>
    /// 移除组件
    /// </summary>
    /// <param name="comp"></param>
    public void RemoveComponent(ComponentBase comp)
    {
        if(comp == null)
        {
            return;
        }
        int objGetID = comp.CompName;
        
        RemoveComponent(objGetID, comp.GetType().Name);
    }

    private void RemoveComponent(int objName, string ttypeName)
    {
        Dictionary<string, ComponentBase> tmpDicCon = null;

        allShowComponents.TryGetValue(objName, out tmpDicCon);

        if (tmpDicCon == null)
        {
            return;
        }

        ComponentBase tmp = null;

        tmpDicCon.TryGetValue(ttypeName, out tmp);

        tmpDicCon.Remove(ttypeName);

        // An emptied table is removed so lookups and ReleaseUnuseObj see no empty entries.
        if (tmpDicCon.Count == 0)
        {
            allShowComponents.Remove(objName);
        }
        else
            allShowComponents[objName] = tmpDicCon;


        // Disposal comes after the entry is gone, so the recursive child removals inside
        // ProcessDispose do not find it again.
        if (tmp != null && tmp.fromGoBack == false)
        {
            tmp.ProcessDispose();
            tmp = null;
        }

        return;
    }

    /// <summary>
    /// 移除组件
    /// </summary>
    /// <param name="o"></param>
    /// <param name="ttype"></param>
    public void RemoveComponent(GameObject o, Type ttype)
    {
        int tmpID = o.GetInstanceID();
        RemoveComponent(tmpID, ttype.Name);
    }

    /// <summary>
    /// 获取组件包括子组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="o"></param>
    /// <returns></returns>
    public List<T> GetComponentsInChildren<T>(GameObject o, bool includeInactive = false, GameObject prefaObj = null) where T : ComponentBase
    {
        List<T> tmpALl = new List<T>();

        Transform cachedTrans = o.transform;
        int childCount = cachedTrans.childCount;


        for (int i = 0; i < childCount; i++)
        {
            tmpALl.AddRange(GetComponentsInChildren<T>(cachedTrans.GetChild(i).gameObject, includeInactive, null));
        }

        if (!includeInactive)
        {
            if (!o.activeSelf)
            {
                return tmpALl;
            }
        }

        T tmpOne = GetComponent<T>(o, prefaObj);
        if (tmpOne != null)
        {
            tmpALl.Add(tmpOne);
        }


        return tmpALl;
    }



    /// <summary>
    /// 获取组件包括子组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="o"></param>
    /// <returns></returns>
    public T GetComponentInChildren<T>(GameObject o, bool includeInactive = false, GameObject prefaObj = null) where T : ComponentBase
    {

        Transform cachedTrans = o.transform;

        int childCount = cachedTrans.childCount;

        for (int i = 0; i < childCount; ++i)
        {
            T child = GetComponentInChildren<T>(cachedTrans.GetChild(i).gameObject, includeInactive, null);

            if (child != null)
            {
                return child;
            }
        }

        if (!includeInactive)
        {
            if (!o.activeSelf)
            {
                return null;
            }
        }


        return GetComponent<T>(o, prefaObj);
    }

    /// <summary>
    /// 销毁孩子
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="o"></param>
    public void DestroyChildren<T>(GameObject o, GameObject prefaObj = null) where T : ComponentBase
    {
        List<T> tmpALl = GetComponentsInChildren<T>(o, true, prefaObj);

        for (int i = 0; i < tmpALl.Count; i++)
        {
            RemoveComponent(tmpALl[i]);
        }

        NGUITools.DestroyChildren(o.transform);
    }
    /// <summary>
    /// 销毁组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="o"></param>
    public void DestroyChildrenComp<T>(GameObject o, GameObject prefaObj = null) where T : ComponentBase
    {
        List<T> tmpALl = GetComponentsInChildren<T>(o, true, prefaObj);
        for (int i = 0; i < tmpALl.Count; i++)
        {
            RemoveComponent(tmpALl[i]);
        }
    }



    /// <summary>
    /// Fires the back-to-login event before clearing event handlers, tears down the story manager,
    /// then disposes every component except those on a few named objects and those whose root holds
    /// a UIPrefabCollction child.
    /// </summary>
    public void RemoveAll()
    {
        //这个CEventManager的object涉及到obj，先清理掉
        CEventManager.Instance.FireEvent(EEventType.Event_Back2Login);

        List<ComponentBase> tmpdeLst = MyListPool<ComponentBase>.Get();
        Singleton<StoryManager>.Instance.UnRegistEvent();
        Singleton<StoryManager>.DestroyInstance();
        CEventManager.Instance.Clear();

        // Disposal waits for a second pass because ProcessDispose removes entries from
        // allShowComponents, which would break this enumeration.
        foreach (var iter in allShowComponents)
        {
            foreach (var iter1 in iter.Value)
            {
                ComponentBase com = iter1.Value;
                if (com == null)
                {
                    continue;
                }
                

                if (com.gameObject == null)
                {
                    continue;
                }

                if (com.gameObject.name.Equals("LoginUI"))
                {
                    continue;
                }
                if (com.gameObject.name.Equals("PlacardUI"))
                {
                    continue;
                }
                if (com.gameObject.name.Equals("HpEffect"))
                {
                    continue;
                }
                if (com.gameObject.name.Equals("ClickEffectRoot"))
                {
                    continue;
                }
                if (null != com.transform && null != com.transform.root.Find("UIPrefabCollction"))
                {
                    continue;
                }


                tmpdeLst.Add(com);
            }
        }

        for (int i = 0; i < tmpdeLst.Count; i++)
        {
            ComponentBase com = tmpdeLst[i];
            // Checked again because an earlier disposal in this loop may already have disposed
            // this component as a child, and its Recyle nulled gameObject.
            if(com != null && com.gameObject != null)
                com.ProcessDispose();
        }


        MyListPool<ComponentBase>.Recycle(tmpdeLst);

        Utils.GCCollect();
    }
    #endregion
}
