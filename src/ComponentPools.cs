/*
 * Supplies ComponentBase objects to the factory. GetComponentInPools builds a fresh instance of
 * the requested type with Activator.CreateInstance on every call and marks it active, so the type
 * needs a public parameterless constructor. GetInst creates the shared instance lazily with a size
 * of 10.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class ComponentPools
{
    public static ComponentPools GetInst()
    {
        if (inst == null)
        {
            inst = new ComponentPools(10);
        }
        return inst;
    }

    public int maxSize = 10;
    public List<ComponentBase> allNoActiveComps = new List<ComponentBase>();
    public static ComponentPools inst = null;

    public ComponentPools(int _maxSize)
    {
        maxSize = _maxSize;
    }

    public ComponentBase GetComponentInPools(GameObject obj, System.Type ttype)
    {
        return CreateOneComponent(obj,ttype);
    }

    public ComponentBase CreateOneComponent(GameObject obj, Type ttype)
    {
        ComponentBase comp = (ComponentBase)Activator.CreateInstance(ttype);
        comp.IsActive = true;

        return comp;
    }

    private void AddComponent(ComponentBase comp)
    {
        if (comp != null)
        {
            allNoActiveComps.Add(comp);
        }
    }

    public void RemoveComponent(ComponentBase comp)
    {
        comp = null;
    }
}
