//========================================
//
// 說明：對象工廠
//
//========================================

using UnityEngine;
using System.Collections.Generic;
using System; //反射
using Games.LogicObj;

public class ObjFactory
{
    /// <summary>
    /// Outer key is a GameObject's instance id and inner key is the Obj's runtime type name, so a
    /// GameObject holds at most one Obj per type name. Both collections stay null until the
    /// constructor runs, which the Inst getter triggers.
    /// </summary>
    public static Dictionary <int, Dictionary<string, Games.LogicObj.Obj>> allShowObjs = null;
    /// <summary>
    /// A flat list of registered Objs in registration order; ObjUpdate walks it every tick.
    /// </summary>
    public static List<Games.LogicObj.Obj> allObjs = null;
    /// <summary>
    /// Scratch list of outer keys to drop, shared across calls and cleared at the end of
    /// ReleaseUnUseObj.
    /// </summary>
    public static List<int> objRemoveLst = MyListPool<int>.Get();
    public ObjFactory()
    {
        // The fields are static, so building another instance discards everything registered
        // before.
        allShowObjs = new Dictionary<int, Dictionary<string, Games.LogicObj.Obj>>();
        allObjs = new List<Games.LogicObj.Obj>();
    }
    /// <summary>
    /// 释放没使用的物体
    /// </summary>
    public static void ReleaseUnUseObj()
    {
        // Works in two phases because a Dictionary cannot be changed while it is being enumerated:
        // dead entries are first collected into tmpList and objRemoveLst, then removed after each
        // loop.
        if (allShowObjs == null) return;
        var keyList = allShowObjs.Keys;
        foreach (var key in keyList)
        {
            List<Obj> tmpList = MyListPool<Obj>.Get();
            var objs = allShowObjs[key];
            foreach (var keytwo in objs.Keys)
            {
                Obj o = objs[keytwo];
                // Unity's overloaded == makes a destroyed GameObject compare equal to null, so
                // Objs whose objects were destroyed are collected too.
                if (null == o.gameObject)
                {
                    tmpList.Add(o);
                }
            }
            for (int i = 0; i < tmpList.Count; ++i)
            {
                Obj o = tmpList[i];
                // Removes by type name, the same key that AddComponent uses.
                objs.Remove(o.GetType().Name);
                allObjs.Remove(o);
                Utils.SetFieldsToNull(o);
            }
            if (objs.Count <= 0)
            {
                objRemoveLst.Add(key);
            }
            MyListPool<Obj>.Recycle(tmpList);
        }
        for (int i = 0; i < objRemoveLst.Count; ++i)
        {
            allShowObjs.Remove(objRemoveLst[i]);
        }
        objRemoveLst.Clear();
    }

    static ObjFactory inst = null;
    public static ObjFactory Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new ObjFactory();
            }
            return inst;
        }
        set
        {
            inst = value;
        }
    }
    public void ObjUpdate()
    {
        for (int i = 0; i < allObjs.Count; ++i)
        {
            Obj obj = allObjs[i];
            if (obj != null)
            {
                // Null entries are skipped; the order of updates is the order of registration.
                obj.ProcessUpdate();
            }
        }
    }
    /// <summary>
    /// 检测对应物体上是否有对应的组件，没有则动态创建
    /// </summary>
    public T CheckAndCreateObj<T>(GameObject obj, bool needInit = true,GameObject prefabObj = null) where T : Obj
    {
        // Looks the Obj up by type name on obj. Only a newly created Obj gets its gameObject set
        // and OnInit called. Activator.CreateInstance needs a public parameterless constructor.
        // AddComponent then skips the registration when one already exists.
        Type t = typeof(T);
        Obj comp = GetComponent(obj, t.Name);
        if (comp == null)
        {
            comp = Activator.CreateInstance(t) as Obj;
            comp.gameObject = obj;
            comp.OnInit();
        }
        AddComponent(comp.gameObject, comp);
        return comp as T;
    }

    /// <summary>
    /// 增加组件
    /// </summary>
    public void AddComponent(GameObject o, Obj comp)
    {
        Dictionary<string, Games.LogicObj.Obj> tmpObjs = null;
        int key = o.GetInstanceID();
        // Outer entries are created lazily. If an Obj with the same type name is already present,
        // the earlier one stays and comp goes into neither collection.
        allShowObjs.TryGetValue(key, out tmpObjs);
        if (tmpObjs == null)
        {
            tmpObjs = new Dictionary<string, Games.LogicObj.Obj>();
        }
        if (!tmpObjs.ContainsKey(comp.GetType().Name))
        {
            tmpObjs.Add(comp.GetType().Name, comp);
            allObjs.Add(comp);
        }
        allShowObjs[key] = tmpObjs;
    }

    public T GetComponent<T>(GameObject o, GameObject prefabObj = null) where T : Obj
    {
        // Returns null when nothing is registered under T's name, and also when the registered
        // object is not a T.
        var TObj = GetComponent(o, typeof(T).Name, prefabObj);
        if (TObj == null)
            return null;
        return TObj as T;
    }

    /// <summary>
    /// 得到轻量级对象,若没有该物体上没有对应的组件，则返回null
    /// </summary>
    private Obj GetComponent(GameObject obj, string compName, GameObject prefabObj = null)
    {
        GameObject testObj = obj;
        // When prefabObj is given, it replaces obj as the lookup key, so the search uses the
        // prefab's registrations.
        if (prefabObj != null)
        {
            testObj = prefabObj;
        }
        int key = testObj.GetInstanceID();
        Dictionary<string, Games.LogicObj.Obj> tmpObjs = null;
        allShowObjs.TryGetValue(key, out tmpObjs);
        if (tmpObjs == null)
        {
            return null;
        }
        Obj lcObj = null;
        tmpObjs.TryGetValue(compName, out lcObj);
        return lcObj;
    }


    /// <summary>
    /// 销毁Obj对象。停止对其所有更新
    /// </summary>
    public void RemoveComponent(Games.LogicObj.Obj comp)
    {
        // The entry removed is whatever is registered under comp's type name, and
        // RemoveAllChildComponent runs on that registered object.
        int key = comp.gameObject.GetInstanceID();
        string compName = comp.GetType().Name;
        Dictionary<string, Obj> tmpObjs = null;
        if (!allShowObjs.TryGetValue(key, out tmpObjs))
        {
            return;
        }
        Obj com = null;
        if (!tmpObjs.TryGetValue(compName, out com))
        {
            return;
        }
        tmpObjs.Remove(compName);
        allObjs.Remove(comp);
        // An emptied inner dictionary is dropped so that its instance id no longer appears in
        // allShowObjs.
        if (tmpObjs.Count == 0)
        {
            allShowObjs.Remove(key);
        }
        else
        {
            allShowObjs[key] = tmpObjs;
        }
        if (com != null)
        {
            com.RemoveAllChildComponent();
            com = null;
        }

    }
    public void RemoveAll()
    {

    }

}
