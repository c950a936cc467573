/*
 * Lazily creates one shared ObjPools with maxSize 10. GetObjInPools returns a new instance of the
 * requested Obj type on each call, built through its parameterless constructor.
 */
using UnityEngine;
using System;
using Games.LogicObj;

/// <summary>
/// 对象池
/// </summary>
class ObjPools
{
    public static ObjPools inst = null;
    public int maxSize = 10;
    public static ObjPools GetInst()
    {
        if (inst == null)
        {
            inst = new ObjPools(10);
        }
        return inst;
    }
    public ObjPools(int _maxSize)
    {
        maxSize = _maxSize;
    }
    public Obj GetObjInPools(GameObject obj, Type ttype)
    {
        Obj objInPool = Activator.CreateInstance(ttype) as Obj;
        return objInPool;

    }
    public void RemoveComponent(Obj comp)
    {
        comp = null;

    }
}
