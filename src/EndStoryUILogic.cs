/*
 * Shows an end-of-chapter story card for a fixed time, then closes it. An Event_InitEndStoryUI
 * event supplies string ids for the body and title, a mission id and an optional NPC, and a title
 * texture is loaded by the current mission section id. A per-frame timer counts time in Update;
 * once 4.4 seconds have passed it closes MissionChapUI, passing a callback that may open the next
 * mission's story, and selects the NPC.
 */
using System;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class EndStoryUILogic : ComponentBase
{
    /// <summary>
    /// Stays -1 until InitAttr sets the display length to 4.4 seconds.
    /// </summary>
    private float m_DisplayTime = -1;
    private float m_TotalTime = 0.0f;
	private UILabel m_Title;
	private UILabel m_Contect;
	private UITexture m_TitleTex;
	private Obj_NPC m_SelectNpc;
    int m_MissionID = 0;
    private AttributeList m_AttriList;

    public override void Awake()
    {
        InitAttr();
        // Called directly to register the init event; the frame timer then drives Update.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // Registered only while enabled, so init events fired while the card is disabled are
        // missed.
        CEventManager.Instance.RegisterEvent<int, int, int, Obj_NPC>(EEventType.Event_InitEndStoryUI, InitEndStoryUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, int, Obj_NPC>(EEventType.Event_InitEndStoryUI, InitEndStoryUI);
    }

    public override void OnDestroy()
    {
        OnDisable();

        // Brings the popup root back; the main UI is shown only when no popup UI is open.
        if (UIManager.IsHavePopUI())
        {
            UIManager.ShowPopUIRoot();
        }
        else
        {
            UIManager.ShowMainUI();
            UIManager.ShowPopUIRoot();
        }
    }
    private void InitAttr()
    {
        // The null check keeps the attribute lookups to a single run.
        if(m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Title = m_AttriList.m_lstLabel[0];
            m_Contect = m_AttriList.m_lstLabel[1];
            m_TitleTex = m_AttriList.m_lstTexture[0];
            m_DisplayTime = (float)4.4;
        }
    }
    private void InitEndStoryUI(int nChapterStringID, int nChapterNameStringID, int nMissionId, Obj_NPC vSelectNpc)
	{
        m_MissionID = nMissionId;
        m_SelectNpc = vSelectNpc;
        // Reset so each init gets the full display time.
        m_TotalTime = 0.0f;
        UIManager.ClearAllCacheUI();
        Vector3 titlePos = transform.localPosition;
        titlePos.y = UIRoot.list[0].manualHeight / 4;
        
        int chapterId = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionId;
        m_Contect.text = StrDictionary.GetClientDictionaryString(nChapterStringID);
		m_Title.text= StrDictionary.GetClientDictionaryString(nChapterNameStringID);

        // The texture is chosen by the player's current mission section id, not by the event's
        // arguments.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/EndStory/" + chapterId, m_TitleTex));
    }

    public override void Update()
    {
        m_TotalTime += Time.deltaTime;
        // Counts up by frame time. At 60 fps, 4.4 seconds is passed on about the 265th frame.
        if (m_TotalTime > m_DisplayTime)
        {
            // The NPC and mission id are passed through to MissionAceepetDel as mpram[0] and
            // mpram[1].
            UIManager.CloseUI(UIInfo.MissionChapUI, false, false, MissionAceepetDel, m_SelectNpc, m_MissionID);
            if (m_SelectNpc != null)
            {
                Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(m_SelectNpc);
            }
        }
    }

    void MissionAceepetDel(bool mSync,object[] mpram) {
        // Opens the next mission's pre-story only when the old mission has a next id other than -1
        // and is auto-accept, and the next mission has a PreMissionStoryID other than -1. The
        // story then auto-accepts that next mission.
        Tab_MissionBase mOldMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(Convert.ToInt32(mpram[1]));
        if(mOldMission!=null) {
            int nextMid = mOldMission.NextMissionID;
            if(nextMid!=-1) {
                if(mOldMission.IsAutoAptMission) {
                    Tab_MissionBase mNewMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(nextMid);
                    if(mNewMission!=null) {
                        if(mNewMission.PreMissionStoryID!=-1) {
                            CEventManager.Instance.FireEvent<Obj_NPC, int, System.Action<object>, object>(EEventType.Event_OpenMissionStory, mpram[0] as Obj_NPC, mNewMission.PreMissionStoryID, GameManager.gameManager.MissionManager.Mission_Accept_Auto, nextMid,null);
                        }
                    }
                }
            }
        }
    }
}
