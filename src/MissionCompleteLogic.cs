/*
 * Shows the mission-complete screen for one second, then closes it and destroys this object. When
 * the mission has a chapter, it first clears cached, pop-up and tip UI and opens the chapter UI,
 * whose open callback fires the end-story event. InitMissionComplete has to set MissionBase before
 * the wait ends, because CloseUI reads it then.
 */
using UnityEngine;
using System.Collections;
using Shark;
using Games.LogicObj;

public class MissionCompleteLogic : ComponentBase 
{

    public Tab_MissionBase MissionBase { get; set; }
    public bool IsShowDialogue { get; set; }
    public Obj_NPC SelectNpc { get; set; }


    public void InitMissionComplete(Tab_MissionBase vMissionBase, bool IsShowDialogue,Obj_NPC vSelectNpc) 
    {
        MissionBase = vMissionBase;
        this.IsShowDialogue = IsShowDialogue;
        SelectNpc = vSelectNpc;
    }

    public override void Awake()
    {
        Start();
    }
    void Start()
    {
        EffectManager.MissionCompleteTime = ServerTimeHelper.CurServerTime;
        AddAndProcessCoroutine(CloseUI());
    }
    IEnumerator CloseUI()
    {

        yield return new WaitForSeconds(1f);

        UIManager.CloseUI(UIInfo.MissionCompleteUI, false, false, null);
        if (MissionBase.ChapterStringID != -1) 
        {
            UIManager.ClearAllCacheUI();
            UIManager.ClosePopUIRoot();
            UIManager.CloseAllTipUI();
            // The values go in as ChapterStringID, SelectNpc, Id, ChapterNameStringID, which is
            // the index order the callback below casts them back from.
            UIManager.ShowUI(UIInfo.MissionChapUI, OpenUIOnCall_MissionChap, MissionBase.ChapterStringID, SelectNpc, MissionBase.Id, MissionBase.ChapterNameStringID);//章节显示
        }

        Destroy(gameObject);
    }
    void OpenUIOnCall_MissionChap(bool bSucc, object[] param)
    {
        int ChapterStringID = (int)param[0];
        int ChapterName = (int)param[3];
        int missionID = (int)param[2];
        Obj_NPC npcSelected = (param[1] as Obj_NPC);
        CEventManager.Instance.FireEvent(EEventType.Event_InitEndStoryUI, ChapterStringID, ChapterName, missionID, npcSelected, null);
    }
}
