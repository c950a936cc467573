using Shark;
using UnityEngine;

/// <summary>
/// 等级封印挑战的副本入口（界面 424）：活动名与次数，按钮 1 组队、按钮 3 进入（不扫荡、不买次数、
/// 不要门票）。进入要求能去副本（JugleGotoCopyScene）；在队伍里的先确认离队，否则发
/// CG_MopUpCopyScene_Ask（Type 1 进入）并关闭入口。
/// </summary>
public class LevelSealCopySceneEnterPanelLogic : EnterModelPanelLogic
{
    public const int UIId = 3139;

    public override void Awake()
    {
        InitAttr();
    }

    public void InitEnterPanel(Tab_ActivityBase vData)
    {
        base.InitEnterPanel(vData, false, false);
        m_Btn1.SetActive(true);
        m_Btn2.SetActive(false);
        m_Btn3.SetActive(true);
    }

    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        base.Btn3OnClick();
        if (!JugleGotoCopyScene())
        {
            return;
        }
        if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, LeaveTeamAndGoCopyScene, null, m_CopySceneData.Id, null, NGUIText.Alignment.Center, -1, -1, null, null, null, null, null);
            return;
        }
        CG_MopUpCopyScene_Ask proto = new CG_MopUpCopyScene_Ask();
        proto.Type = 1;
        proto.CopySceneId = m_CopySceneData.Id;
        NetworkSystem.Instance.SendMessage(proto);
        UIManager.CloseUI(UIId, true);
    }
}
