/*
 * Holds one red-point refresh callback, either an Action or a bool-returning Func, together with a
 * name, an update flag and a last-update time that outside code reads.
 */
using Shark;
using System;
using UnityEngine;

/// <summary>一个代理，代理一个红点方法</summary>
public class RedPointUpdate
{
    /// <summary>需求外部更新的函数</summary>
    public Action func;
    public Func<bool> func2;
    /// <summary>是否需要更新</summary>
    public bool needUpdate = true;
    /// <summary>自定义的函数名称</summary>
    public string funcName;
    public RedPointUpdate(Action func, string v) {
        this.func = func;
        this.funcName = v;
    }

    public int frameMode;
    /// <summary>
    /// Only func2 is set here, so func stays null.
    /// </summary>
    public RedPointUpdate(Func<bool> func, string funcName, int frameMode) {
        this.func2 = func;
        this.funcName = funcName;
        this.frameMode = frameMode;
    }

    /// <summary>上次更新时间</summary>
    public float UpdateTime;
}
