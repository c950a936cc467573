/*
 * Fills the defeat panel shown after a one-on-one match with the experience and score from a
 * GC_PvpBattleResult message and plays a lose effect under m_LoseEffect1. Awake binds the widgets
 * before Init fills them. The button click closes the parent panel, removes that effect and leaves
 * the copy scene.
 */
using UnityEngine;
using Shark;


public class PvPLosePanel: CopyEndBasePanel
{
    public UILabel m_failedScoreLabel;
    public UILabel m_ExpLabel;
    public UILabel m_ScoreLabel;
    public GameObject m_LoseEffect1;
    string loseEffect1 = "WS_UI_1V1_shibai_01";


    public override void Awake()
    {
        SetAttributes();

    }
    /// <summary>
    /// The indices must follow the order of objects in the panel's AttributeList. Index 4 is the
    /// button wired to OnClickBtn.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();
        m_failedScoreLabel = attributeList.m_lstGameObj[0].GetComponent<UILabel>();
        m_ExpLabel = attributeList.m_lstGameObj[1].GetComponent<UILabel>();
        m_ScoreLabel = attributeList.m_lstGameObj[2].GetComponent<UILabel>();
        m_LoseEffect1 = attributeList.m_lstGameObj[3];
        attributeList.m_lstGameObj[4].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickBtn)));
    }

    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_PvpBattleResult msg = vObjMsg as GC_PvpBattleResult;
        // A message of another type returns here, leaving the labels unfilled and m_parent
        // unchanged.
        if (msg == null)
            return;
        m_parent = parent;
        m_ExpLabel.text = Utils.GetExpStringNoDot(msg.Exp);
        m_ScoreLabel.text = msg.Score.ToString();

        // The effect is created with loseEffect1 as its group name, which is the key OnClickBtn
        // passes to RemoveByGroupName.
        EffectManager.Instance.CreateEffect("WSUIeffect/" + loseEffect1, m_LoseEffect1,0, loseEffect1);

    }

    public override void MaskOnClck()
    {
        return;
    }
    public void OnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
        EffectManager.Instance.RemoveByGroupName(loseEffect1);
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
    }
    

}
