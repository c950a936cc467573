using System;
using Games.LogicObj;
using WellFired;
using Shark;
using UnityEngine;

/// <summary>
/// Story (剧情) playing shared by the story windows: the server's story event (GC_StoryEvent) loads
/// its sequence (Prefab/Story/id/Sequence), which the uSequencer plays; the sequence's dialog events
/// (Gfx_USShowTxtStory) and a story asked for by a mission (Event_OpenMissionStory) open the story
/// dialog (MissionDialogue), which takes them from there. The story ends with the sequence's
/// StoryEnd event (or when its playback finishes) and the server is told (CG_StoryEventEnd).
/// It registers its handlers when made and is dropped on the way back to login, after
/// UnRegistEvent has removed them.
/// </summary>
public class StoryManager
{
    private int m_nStoryAnimationId = -1;
    private int m_nClientStoryId = -1;
    private GameObject m_Sequence = null;

    public StoryManager()
    {
        RegistEvent();
    }

    public void RegistEvent()
    {
        CEventManager.Instance.RegisterEvent<Obj_NPC, int, Action<object>, object>(EEventType.Event_OpenMissionStory, OnOpenMissionStory);
        GfxLogicBrige.GfxEventManager.RegisterEvent<int, float, USUIShowDialog>(GfxEventType.Gfx_USShowTxtStory, OnUSShowTxtStory);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_USStoryEnd, OnStoryEnd);
    }

    public void UnRegistEvent()
    {
        CEventManager.Instance.UnRegisterEvent<Obj_NPC, int, Action<object>, object>(EEventType.Event_OpenMissionStory, OnOpenMissionStory);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<int, float, USUIShowDialog>(GfxEventType.Gfx_USShowTxtStory, OnUSShowTxtStory);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_USStoryEnd, OnStoryEnd);
    }

    /// <summary>
    /// The story dialog, once open, takes the story events itself; a story asked for while it is
    /// closed opens it (its callback gets false when it is already open).
    /// </summary>
    private static void ShowStoryDialog(UILoadTask.OnOpenUIDelegate delOpen)
    {
        if (UIManager.GetUIByUIInfo(EUIID.UI_Mission_Story) != null)
        {
            return;
        }
        // The dialog is a pop-up: the complete window (71) hides the pop-up root for the chapter.
        UIManager.ShowPopUIRoot();
        UIManager.ShowUI(EUIID.UI_Mission_Story, delOpen);
    }

    private void OnOpenMissionStory(Obj_NPC npc, int nStoryId, Action<object> storyDelegate, object param)
    {
        ShowStoryDialog((bSucc, p) =>
        {
            if (bSucc)
            {
                CEventManager.Instance.FireEvent<Obj_NPC, int, Action<object>, object>(EEventType.Event_OpenMissionStory, npc, nStoryId, storyDelegate, param, null);
            }
        });
    }

    private void OnUSShowTxtStory(int nDialogId, float fDuration, USUIShowDialog dialogEvent)
    {
        ShowStoryDialog((bSucc, p) =>
        {
            if (bSucc)
            {
                CEventManager.Instance.FireEvent<int, float, Action<object>>(EEventType.Event_ShowTxtStory, nDialogId, fDuration, dialogEvent.OnDialogStop, null);
            }
        });
    }

    /// <summary>Plays the story the server asks for: its sequence, else its text in the dialog.</summary>
    public void PlayStory(GC_StoryEvent msg)
    {
        m_nStoryAnimationId = msg.StoryAnimationId;
        m_nClientStoryId = msg.ClientStoryId;
        if (m_nStoryAnimationId > 0)
        {
            // As PreloadMov names it: a story that differs by occupation has one per school and sex.
            Tab_StoryAnimation tab = DataInstance<Tab_StoryAnimation>.Instance.GetDataById(m_nStoryAnimationId);
            string strId = m_nStoryAnimationId.ToString();
            if (tab != null && tab.IsOccupationDiff)
            {
                strId += "_" + Singleton<ObjManager>.Instance.MainPlayer.MenPai + "_0" + GameManager.gameManager.PlayerDataPool.AttrData.Sex;
            }
            GameManager.gameManager.ABManager.AddLoadTask(new StoryAnimationLoadTask("Prefab/Story/" + strId + "/Sequence"));
        }
        else if (m_nClientStoryId > 0)
        {
            int nClientStoryId = m_nClientStoryId;
            ShowStoryDialog((bSucc, p) =>
            {
                CEventManager.Instance.FireEvent<int, Action<object>>(EEventType.Event_ShowFubenStory, nClientStoryId, OnStoryDialogEnd, null);
            });
        }
    }

    /// <summary>The story's sequence is loaded: it plays.</summary>
    public void OnStoryAnimationLoad(GameObject go)
    {
        m_Sequence = go;
        USSequencer sequencer = go.GetComponent<USSequencer>();
        sequencer.PlaybackFinished += (s) => OnStoryEnd();
        sequencer.Play();
    }

    private void OnStoryDialogEnd(object param)
    {
        OnStoryEnd();
    }

    private void OnStoryEnd()
    {
        if (m_nStoryAnimationId == -1 && m_nClientStoryId == -1)
        {
            return;
        }
        CG_StoryEventEnd msg = new CG_StoryEventEnd();
        msg.StoryAnimationId = m_nStoryAnimationId;
        msg.ClientStoryId = m_nClientStoryId;
        NetworkSystem.Instance.SendMessage(msg);
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null)
        {
            player.OnPlayStoryOver(m_nStoryAnimationId);
        }
        if (m_Sequence != null)
        {
            GameObject.Destroy(m_Sequence);
            m_Sequence = null;
        }
        m_nStoryAnimationId = -1;
        m_nClientStoryId = -1;
    }
}
