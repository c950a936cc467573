using UnityEngine;
using Shark;

/// <summary>
/// A card of the trial-boss (ShiLian) copy scene list: its required level, locked until the
/// player reaches it; a click on an open card asks the server to go to that copy scene.
/// </summary>
public class BossCopySceneItem : ComponentBase
{
    private UILabel m_LevelLabel;
    private GameObject m_LockObj;
    private Tab_ShiLianBoss m_Data;
    private int m_CopySceneId = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_LevelLabel = attrList.m_lstLabel[0];
        m_LockObj = attrList.m_lstGameObj[0];
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    public void InitItem(Tab_ShiLianBoss data, int nCopySceneId)
    {
        m_Data = data;
        m_CopySceneId = nCopySceneId;
        if (data == null)
        {
            return;
        }
        m_LevelLabel.text = data.LevelLimit.ToString();
        m_LockObj.SetActive(!IsOpen());
    }

    private bool IsOpen()
    {
        return m_Data != null && GameManager.gameManager.PlayerDataPool.AttrData.Level >= m_Data.LevelLimit;
    }

    private void OnItemClick(GameObject go)
    {
        if (!IsOpen())
        {
            return;
        }
        CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
        msg.CopySceneId = m_CopySceneId;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
