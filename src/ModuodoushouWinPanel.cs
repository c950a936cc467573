using UnityEngine;
using Shark;

/// <summary>
/// Logic of the win panel of the Moduodoushou copy scene.
/// </summary>
public class ModuodoushouWinPanel : CopyEndBasePanel
{
    private UILabel m_ExitLabel;

    public override void Awake()
    {
        // The exit countdown text, when the panel has one, is label 0.
        AttributeList attrList = GetAttrList();
        if (attrList != null && attrList.m_lstLabel != null && attrList.m_lstLabel.Count > 0)
        {
            m_ExitLabel = attrList.m_lstLabel[0];
        }
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>Leaves the copy scene and closes the result panel.</summary>
    public override void MaskOnClck()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
        }
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
