/*
 * Holds a root GameObject and a name-keyed dictionary of ComponentBase entries. The constructor
 * leaves rootTransform null for callers to assign.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 此类是对物体上的动态组件的管理
/// </summary>
public class RootObj
{
    //根物体，用于事件的分发
    public GameObject rootObj;
    //物体上的组件管理器
    public Dictionary<string, ComponentBase> components = null;
    //根物体的变换信息
    public Transform rootTransform;

    public RootObj(GameObject o)
    {
        components = new Dictionary<string, ComponentBase>();
        rootObj = o;
    }
}
