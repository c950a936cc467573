using Shark;

/// <summary>
/// 等级封印挑战的副本入口（界面 424，没有行）：只留 LevelSeal 调用的 InitEnterPanel，显示活动名与次数、
/// 按钮 1 和按钮 3（不扫荡、不买次数、不要门票）。
/// </summary>
public class LevelSealCopySceneEnterPanelLogic : EnterModelPanelLogic
{
    public void InitEnterPanel(Tab_ActivityBase vData)
    {
        InitAttr();
        base.InitEnterPanel(vData, false, false);
        m_Btn1.SetActive(true);
        m_Btn2.SetActive(false);
        m_Btn3.SetActive(true);
    }
}
