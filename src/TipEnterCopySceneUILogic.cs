using Games.GlobeDefine;
using Shark;
using UnityEngine;

/// <summary>
/// The warning shown before entering a copy scene whose attribute minimums (Tab_AttributeLess)
/// the player does not reach: the player's attack, defence and combat power against the
/// minimums (labels 0 to 2). Enter (button 0) asks for the copy scene anyway; cancel (button 1)
/// closes the warning.
/// </summary>
public class TipEnterCopySceneUILogic : ComponentBase
{
    private UILabel m_AttackLabel;
    private UILabel m_DefenceLabel;
    private UILabel m_PowerLabel;
    private GameDefine_Globe.AttrLessCopySceneType m_eType;
    private int m_nId = -1;

    /// <summary>
    /// The callback of opening the window: param is the kind of copy scene, its id (the artifact
    /// for Artifact) and the Tab_AttributeLess row.
    /// </summary>
    public static void OnOpenUI(bool bSuccess, object[] param)
    {
        if (!bSuccess || param == null || param.Length < 3)
        {
            return;
        }
        GameObject go = UIManager.GetUIByUIInfo(UIInfo.TipEnterCopyScene);
        if (go == null)
        {
            return;
        }
        TipEnterCopySceneUILogic logic = go.AddComponent<TipEnterCopySceneUILogic>(null);
        logic.Init((GameDefine_Globe.AttrLessCopySceneType)param[0], (int)param[1], (int)param[2]);
    }

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_AttackLabel = attr.m_lstLabel[0];
        m_DefenceLabel = attr.m_lstLabel[1];
        m_PowerLabel = attr.m_lstLabel[2];
        UIEventListener.Get(attr.m_lstUIButton[0].gameObject).onClick = OnEnterClick;
        UIEventListener.Get(attr.m_lstUIButton[1].gameObject).onClick = OnCancelClick;
    }

    public void Init(GameDefine_Globe.AttrLessCopySceneType eType, int nId, int nAttrLessId)
    {
        m_eType = eType;
        m_nId = nId;
        Tab_AttributeLess less = DataInstance<Tab_AttributeLess>.Instance.GetDataById(nAttrLessId);
        if (less == null)
        {
            return;
        }
        RoleAttrData attr = GameManager.gameManager.PlayerDataPool.AttrData;
        UIManager.SetLabel(m_AttackLabel, attr.PAttack + "/" + less.Attack);
        UIManager.SetLabel(m_DefenceLabel, attr.PMDefence + "/" + less.Defence);
        UIManager.SetLabel(m_PowerLabel, attr.CombatValue + "/" + less.CombatPower);
    }

    private void OnEnterClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_eType == GameDefine_Globe.AttrLessCopySceneType.Artifact)
        {
            CG_RequestArtifactCopyScene msg = new CG_RequestArtifactCopyScene();
            msg.ArtifactId = m_nId;
            NetworkSystem.Instance.SendMessage(msg);
        }
        UIManager.CloseUI(UIInfo.TipEnterCopyScene);
    }

    private void OnCancelClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.TipEnterCopyScene);
    }
}
