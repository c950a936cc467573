using System;
using UnityEngine;

/// <summary>
/// One request to open a UI window: the prefab path, the window's UIPathData, and the callback with
/// its parameters that run once the window is up. _actExecute is the loader the script layer hooks in.
/// </summary>
public class UILoadTask : LoadTask
{
    public delegate void OnOpenUIDelegate(bool bSuccess, object[] param);
    public delegate void OnLoadUIItemDelegate(GameObject resItem, object param1);

    public static Action<UILoadTask> _actExecute;

    public object m_UIPathData;
    public OnOpenUIDelegate m_OnOpen;
    public object[] m_Param;

    public UILoadTask(string PkgName, object objData, OnOpenUIDelegate OnOpen, object[] Param)
    {
        Path = PkgName;
        m_UIPathData = objData;
        m_OnOpen = OnOpen;
        m_Param = Param;
    }

    public void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
        }
    }
}
