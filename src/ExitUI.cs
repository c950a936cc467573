/*
 * Sets up the exit dialog: the first button quits the application, the second and third both close
 * the dialog and hide the camera box blur, and the label shows a daily count read from mission
 * data.
 */
using UnityEngine;
using Shark;

public class ExitUI : ComponentBase
{
    public override void Awake()
    {
        AttributeList _attrList = GetAttrList();
        //button
        _attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickExitGameBtn));
        _attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickContinueGameBtn));
        _attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickContinueGameBtn));

        int value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.EMDI_Kick_Rewards_Day_RefreshTime);
        System.DateTime nowTime = new System.DateTime(ServerTimeHelper.CurServerTime * 10000);
        // The mission value packs a time above its last three digits and a count in them: 123456
        // gives time 123 and count 456.
        int time = value / 1000;
        int refreshTime = TimeCheckHelp.CheckRefreshTime(time, ERefreshType.ERT_DAY);
        int num = 0;
        // When the day has rolled over since the stored time, and a time was stored at all, the
        // stored count no longer applies and 0 is shown.
        if (refreshTime != time && time != 0)
        {
            num = 0;
        }
        else
        {
            num = value % 1000;
        }
        m_Content = _attrList.m_lstLabel[0];
        m_Content.text = StrDictionary.GetClientDictionaryString(13074, num);
    }

    public void OnClickExitGameBtn()
    {
        AspectRatioController.Inst.UnRegQuitFunction();
        GameManager.gameManager.QuitApp();
    }

    public void OnClickContinueGameBtn()
    {
        UIManager.CloseUI((int)EUIInfo.ExitUI);
        CameraEffectManager.instance.HideBoxBlur();
    }


    private UILabel m_Content;
}
