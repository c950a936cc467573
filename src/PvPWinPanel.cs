/*
 * Fills the victory panel after a one-on-one match from a GC_PvpBattleResult message, adds streak
 * bonus text once the winning streak reaches three, and plays a win effect. Awake binds ten
 * attribute-list entries to widgets, and Init fills them. The button click closes the parent,
 * removes the effect by its group name and leaves the copy scene.
 */
using UnityEngine;
using Shark;


public class PvPWinPanel: CopyEndBasePanel
{
    public UILabel m_expLabel;
    public UILabel m_succScoreLabel;
    public UIGrid m_grid;
    public GameObject m_prfbRewardTableItem;
    public UILabel m_noRewardLabel;
    public UILabel m_ExpLabel;
    public UILabel m_ScoreLabel;
    public UILabel m_DescLabel;
    public GameObject m_WinEffect1;
    string winEffect1 = "WS_UI_1V1_shengli_01";



    public override void Awake()
    {
        SetAttributes();

    }
    /// <summary>
    /// Indices follow the AttributeList order on the panel, and index 9 is the button.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();
        m_expLabel=attributeList.m_lstGameObj[0].GetComponent<UILabel>();
        m_succScoreLabel = attributeList.m_lstGameObj[1].GetComponent<UILabel>();
        m_grid = attributeList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_prfbRewardTableItem = attributeList.m_lstGameObj[3];
        m_noRewardLabel = attributeList.m_lstGameObj[4].GetComponent<UILabel>();
        m_ExpLabel = attributeList.m_lstGameObj[5].GetComponent<UILabel>();
        m_ScoreLabel = attributeList.m_lstGameObj[6].GetComponent<UILabel>();
        m_DescLabel = attributeList.m_lstGameObj[7].GetComponent<UILabel>();
        m_WinEffect1 = attributeList.m_lstGameObj[8];
        attributeList.m_lstGameObj[9].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickBtn)));
    }

    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_PvpBattleResult msg = vObjMsg as GC_PvpBattleResult;
        if (msg == null)
            return;
        m_parent = parent;
        int WinningStreak = msg.WinningStreak;

        string exp = Utils.GetExpStringNoDot(msg.Exp);
        // Below three wins, only the base experience and score are shown. From three on, the
        // description quotes the streak and the streak times two as a percent, and the extra
        // experience and score are appended in brackets. For example, WinningStreak 4 gives a
        // description with 4 and then 8%, and a score label such as 120(+30).
        if (WinningStreak < 3)
        {

            m_DescLabel.text = StrDictionary.GetClientDictionaryString(1667059);
            m_ExpLabel.text = exp;
            m_ScoreLabel.text =msg.Score.ToString();

        }
        else
        {
            m_DescLabel.text = StrDictionary.GetClientDictionaryString(1667060) + WinningStreak + StrDictionary.GetClientDictionaryString(1667061)+WinningStreak * 2+"%";

            string extraexp = Utils.GetExpStringNoDot(msg.ExtraExp);
            m_ExpLabel.text = exp + "(+" + extraexp + ")";
            m_ScoreLabel.text = msg.Score.ToString()  + "(+" + msg.ExtraScore+")"; 


        }

        // The group name winEffect1 is the key that OnClickBtn removes.
        EffectManager.Instance.CreateEffect("WSUIeffect/" + winEffect1, m_WinEffect1,0,winEffect1);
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
        EffectManager.Instance.RemoveByGroupName(winEffect1);
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
    }
    

}
