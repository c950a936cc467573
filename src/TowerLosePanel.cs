/*
 * Shows the tower-challenge failure screen with a return button and a continue button, both wired
 * in Awake. Init stores the parent and, when the current tower id differs from the mission's
 * challenge id, queues an unlock check before starting the parent's countdown. The countdown
 * updates the return label each tick and returns the player when it ends.
 */
using System.Text;
using Shark;

public class TowerLosePanel : CopyEndBasePanel
{
    public UILabel m_contentLabel;
    public UILabel m_returnBtnLabel;
    public UILabel m_continueBtnLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Slots 0 to 2 must hold the labels, slot 3 the return button and slot 4 the continue button.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList lstAttribute = GetAttrList();
        m_contentLabel = lstAttribute.m_lstGameObj[0].GetComponent<UILabel>();
        m_returnBtnLabel = lstAttribute.m_lstGameObj[1].GetComponent<UILabel>();
        m_continueBtnLabel = lstAttribute.m_lstGameObj[2].GetComponent<UILabel>();
        lstAttribute.m_lstGameObj[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(ReturnBtnOnClick));
        lstAttribute.m_lstGameObj[4].GetComponent<UIButton>().onClick.Add(new EventDelegate(ContinueChallengeBtnOnClick));
    }

    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null)
        {
            return;
        }

        m_parent = parent;
        // The unlock check is queued only when the two tower ids differ.
        if (GameManager.gameManager.PlayerDataPool.CurTowerId != GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Tower_ChallengeID))
        {
            GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCheckUnLockFuWen();
        }

        if (m_parent != null) m_parent.StartCountDown();
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        var sb = new StringBuilder();
        // Produces the return text followed by the count, for example "Return(5)" when counter is
        // 5.
        sb.Append(StrDictionary.GetClientDictionaryString(1667058)).Append("(").Append(counter).Append(")");
        m_returnBtnLabel.text = sb.ToString();
        sb = null;
    }

    public void ReturnBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
        ClosePanel();
    }
    public void ContinueChallengeBtnOnClick()
    {
        CG_RequestTower req = new CG_RequestTower();
        // Sends a fixed tower id of 9999 and closes this panel without waiting for a reply.
        req.TowerId = 9999;
        NetworkSystem.Instance.SendMessage(req);
        ClosePanel();
    }
    private void ClosePanel()
    {
        // Uses the parent's lose-specific close path rather than ClosePanel.
        if (m_parent != null) m_parent.ClosePanelByLose();
    }
    public override void CountDownEnd()
    {
        ReturnBtnOnClick();
    }
}
