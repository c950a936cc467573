using System;
using UnityEngine;

/// <summary>
/// A load task for a character or scene model: the script layer's loader (_actExecute) makes
/// the model under m_objParent and calls m_delFun with its name, the model and the three params.
/// m_eModelType says which cache pool the model belongs to.
/// </summary>
public class CharModelLoadTask : LoadTask
{
    public delegate void LoadSingleFinish(string modelName, GameObject resObj, object param1, object param2, object param3);

    public static Action<CharModelLoadTask> _actExecute;

    public int m_eModelType;
    public GameObject m_objParent;
    public LoadSingleFinish m_delFun;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;

    public CharModelLoadTask(string path, int modelType, GameObject objParent, LoadSingleFinish delFun, object param1 = null, object param2 = null, object param3 = null)
    {
        Path = path;
        m_eModelType = modelType;
        m_objParent = objParent;
        m_delFun = delFun;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    /// <summary>For callers that name the model type by one of their own enums.</summary>
    public CharModelLoadTask(string path, Enum modelType, GameObject objParent, LoadSingleFinish delFun, object param1 = null, object param2 = null, object param3 = null)
        : this(path, Convert.ToInt32(modelType), objParent, delFun, param1, param2, param3)
    {
    }

    public void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
        }
    }
}
