/*
 * Shows the world level-seal panel, switching between a sealed layout and two unsealed layouts.
 * Awake runs Init, which wires the title bar and the three buttons, then looks up the seal table
 * row for the world seal level and stops early if there is none. When the player data marks a seal
 * as active, Init reads the seal end time from the server config. MainPanel then picks a layout,
 * and in the sealed one it starts the UpdateTime countdown. When that countdown reaches zero it
 * clears m_Seal, which changes what OnJoinBtnClick does: it then only closes the panel instead of
 * opening the seal copy scene UI.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;

public class LevelSeal : ComponentBase
{
    private GameObject m_Tips;
    private GameObject m_Btn;
    private GameObject m_Time;
    private UILabel m_TimeText;
    private GameObject m_Btn2;
    /// <summary>
    /// Copied from player data in Init; the countdown clears it at zero, after which the join
    /// button only closes the panel.
    /// </summary>
    private bool m_Seal;
    /// <summary>
    /// Seal end time from the server config, set only while sealed; UpdateTime subtracts the
    /// current server time from it.
    /// </summary>
    private DateTime m_OldTime;
    private DateTime m_NowTime;
    /// <summary>
    /// Remaining whole seconds of the seal, decremented once per loop pass rather than recomputed
    /// from the clock.
    /// </summary>
    private long m_SealTime;
    /// <summary>
    /// Holds the row's LevelLimit, not the row ID that was used to look it up.
    /// </summary>
    private int m_WorldSealLevel;
    private UILabel m_Name;

    private AttributeList m_attrlist;
    private UICommonTitle m_title;

    public override void Awake()
    {
        Init();
    }

    private void Init()
    {
        m_attrlist = GetAttrList();

        m_title = CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj[0], true);
        m_title.Init(422, true, false, MONEYTYPE.MoneyType_Gold, MONEYTYPE.MoneyType_Coupons, MONEYTYPE.MoneyType_Silver, MONEYTYPE.MoneyType_Invalid);
        // Routes the title's close to OnCloseBtnClick2, which closes like the buttons but plays no
        // sound.
        m_title.closeCallBack = OnCloseBtnClick2;
        m_title.SetTitle(StrDictionary.GetClientDictionaryString(00016531));

        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnJoinBtnClick));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCloseBtnClick));

        m_Name = transform.Find("Scale/Name").GetComponent<UILabel>();

        Tab_LevelSealBase vInfo = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);

        // Without a row for the world seal level Init stops here, so the tips, button and time
        // references stay unset and MainPanel never runs.
        if (vInfo == null)
            return;

        m_WorldSealLevel = vInfo.LevelLimit;

        m_Seal = GameManager.gameManager.PlayerDataPool.Seal;
        m_Tips = transform.Find("Tips").gameObject;
        m_Btn = transform.Find("Btn").gameObject;
        m_Btn2 = transform.Find("close").gameObject;
        m_Time = transform.Find("Time").gameObject;
        m_TimeText = m_Time.transform.Find("SealTime").GetComponent<UILabel>();

        m_Name.text = StrDictionary.GetClientDictionaryString(00016530);

        // While sealed, the title and name strings swap relative to the defaults set above.
        if (m_Seal)
        {
            m_title.SetTitle(StrDictionary.GetClientDictionaryString(00016530));
            m_Name.text = StrDictionary.GetClientDictionaryString(00016531);

            m_OldTime = GameManager.gameManager.ServerCfg.SealEnd;
            // Server time is read as milliseconds and scaled to DateTime ticks.
            m_NowTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        }

        MainPanel();
    }

    private void MainPanel()
    {
        if (m_Seal)
        {
            // Levels the player is short of the seal limit; e.g. limit 120 at level 100 gives 20,
            // which Rate turns into the shown exp bonus. A player above the limit gives a negative
            // value.
            int vSurplus = m_WorldSealLevel - GameManager.gameManager.PlayerDataPool.AttrData.Level;

            m_Tips.transform.Find("Tips").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016515, Utils.GetLvlString(m_WorldSealLevel, true), Rate(vSurplus) + "%", Utils.GetLvlString(m_WorldSealLevel - 50, true));
            m_Time.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016514);
            m_Time.transform.Find("SealTime").localScale = Vector3.one;

            m_Btn.transform.localScale = Vector3.one;
            m_Btn2.transform.localScale = Vector3.zero;

            m_Tips.transform.Find("Tips1").localScale = Vector3.zero;
            m_Tips.transform.Find("Tips2").localScale = Vector3.zero;
            m_Tips.transform.Find("Tips3").localScale = Vector3.zero;
            m_Tips.transform.Find("Tips").localScale = Vector3.one;

            m_Time.transform.Find("Label").localPosition = new Vector3(0, -44, 0);

            // Below level 110 the tip is rewritten with a string that takes only the two level
            // arguments, dropping the rate.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 110)
                m_Tips.transform.Find("Tips").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016528, Utils.GetLvlString(m_WorldSealLevel, true), Utils.GetLvlString(m_WorldSealLevel - 50, true));

            // The countdown runs only in the sealed layout; both unsealed layouts hide SealTime
            // instead.
            AddAndProcessCoroutine(UpdateTime(m_TimeText));
        }
        else
        {
            Tab_LevelSealBase vInfo = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);

            if (vInfo == null)
                return;

            List<Tab_LevelSealBase> vLastInfo = DataInstance<Tab_LevelSealBase>.Instance.ListData;

            // Compares against the ID of the last table entry: a lower world seal level means a
            // later seal row exists, so the three-tip layout naming this row's limit is shown;
            // otherwise a single tip is shown.
            if (vLastInfo != null && GameManager.gameManager.PlayerDataPool.WorldSealLevel < vLastInfo[vLastInfo.Count - 1].ID)
            {
                m_Tips.transform.Find("Tips1").localScale = Vector3.one;
                m_Tips.transform.Find("Tips2").localScale = Vector3.one;
                m_Tips.transform.Find("Tips3").localScale = Vector3.one;
                m_Tips.transform.Find("Tips").localScale = Vector3.zero;

                m_Tips.transform.Find("Tips1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016513, Utils.GetLvlString(vInfo.LevelLimit, true));
                m_Tips.transform.Find("Tips2").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016512);
                m_Tips.transform.Find("Tips3").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016529);


                m_Time.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016511);
                m_Time.transform.Find("SealTime").localScale = Vector3.zero;

                m_Time.transform.Find("Label").localPosition = new Vector3(0, -50, 0);

                // Both unsealed layouts swap the join button for the close button.
                m_Btn.transform.localScale = Vector3.zero;
                m_Btn2.transform.localScale = Vector3.one;
            }
            else
            {
                m_Tips.transform.Find("Tips1").localScale = Vector3.one;
                m_Tips.transform.Find("Tips2").localScale = Vector3.zero;
                m_Tips.transform.Find("Tips3").localScale = Vector3.zero;
                m_Tips.transform.Find("Tips").localScale = Vector3.zero;

                m_Tips.transform.Find("Tips1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016547);


                m_Time.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(00016511);
                m_Time.transform.Find("SealTime").localScale = Vector3.zero;

                m_Time.transform.Find("Label").localPosition = new Vector3(0, -50, 0);

                m_Btn.transform.localScale = Vector3.zero;
                m_Btn2.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Looks up the exp rate row for a level gap clamped to at most 70, e.g. 85 reads row 70; a
    /// missing row yields 0. Negative gaps pass the clamp unchanged.
    /// </summary>
    private int Rate(int id)
    {
        Tab_LevelSealAddExpRate vInfo;

        vInfo = DataInstance<Tab_LevelSealAddExpRate>.Instance.GetDataById(Mathf.Min(id, 70));

        if (vInfo == null)
            return 0;

        return vInfo.EpxAttr;
    }

    private IEnumerator UpdateTime(UILabel label)
    {
        TimeSpan vTime = (m_OldTime - ServerTimeHelper.GetCurDateTime());
        // Converts the remaining span to whole seconds, dropping milliseconds; e.g. 1 day 2 h 3
        // min 4 s gives 86400 + 7200 + 180 + 4 = 93784.
        m_SealTime = vTime.Days * 24 * 60 * 60 + vTime.Hours * 60 * 60 + vTime.Minutes * 60 + vTime.Seconds;
        while (m_SealTime > 0)
        {
            // Integer division on the long happens before Floor; 93784 splits into 93784/86400 = 1
            // day, 7384/3600 = 2 h, 184/60 = 3 min and 4 s.
            string time = StrDictionary.GetClientDictionaryString(16539, new object[]
            {
                Mathf.Floor(m_SealTime / (24 * 60 * 60)),
                Mathf.Floor(m_SealTime % (24 * 60 * 60) / (60 * 60)),
                Mathf.Floor(m_SealTime % (60 * 60) / 60),
                Mathf.Floor(m_SealTime % 60)
            });
            label.text = time;
            yield return new WaitForSeconds(1f);
            m_SealTime--;
        }
        // Reached at once if the end time has already passed, so joining then just closes the
        // panel.
        m_Seal = false;
    }

    public void OnCloseBtnClick2()
    {
        UIManager.CloseUI(UIInfo.LevelSeal, true);
        RemoveCoroutine(UpdateTime(m_TimeText));
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.CloseUI(UIInfo.LevelSeal, true);
        RemoveCoroutine(UpdateTime(m_TimeText));
    }

    public void OnJoinBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Sealed: closes this panel and shows the seal copy scene UI; its show callback finds that
        // UI's object and initialises its enter panel with the activity row fetched just above.
        if (m_Seal == true)
        {
            UIManager.CloseUI(UIInfo.LevelSeal, true);
            Tab_ActivityBase vActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1014);
            UIManager.ShowUI(UIInfo.SealCopyScene,
            (bSync, vParam) =>
            {
                GameObject panel = UIManager.GetUIByUIInfo(UIInfo.SealCopyScene);
                CheckAndAddComp<LevelSealCopySceneEnterPanelLogic>(panel, true).InitEnterPanel(vActivityBase);
            });
            RemoveCoroutine(UpdateTime(m_TimeText));
        }
        else
            UIManager.CloseUI(UIInfo.LevelSeal, true);
    }

}
