/*
 * Handles guild member data that can arrive in stages, acting on the result code. Code 105 is
 * shown as already a member and 0 as not a member, and each stores the data. Code 1 closes the
 * guild panel. Stage 0 sends data inside GuildData, while other stages pass the whole message to
 * the guild manager. Stages 0 and 2 trigger the refresh work, and stages 0 and 1 may open the
 * panel. For example, with result 0, stage 1 and OpenMark false, the message is stored, the boss
 * id is not touched, the panel opens if closed, and no member event fires.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

using DataInstance = Shark.DataInstance<Shark.Tab_AchievementClass>;

public class GC_GetAllGuildMembersData_RetHandler
{


    public static void Execute(object msg)
    {
        GC_GetAllGuildMembersData_Ret data = msg as GC_GetAllGuildMembersData_Ret;
        if (data == null)
            return;
        if (data.Result == 105)//你已经是这个帮派的成员
        {
            // A guild guid of -1 means there is no guild data to store, so nothing else in this
            // branch runs.
            if (data.GuildData.Guid != -1)
            {
                if (data.Stage == 0 )
                {
                    GameManager.gameManager.GuildManager.SetGuildMemberData(data.GuildData);
                }
                else
                {
                    GameManager.gameManager.GuildManager.SetGuildMemberData(data);
                }

                // The lucky packet list is cleared and refilled before sorting, so it exactly
                // matches the server's list. The alert is then checked on the sorted list.
                if (data.Stage == 0 ||2 == data.Stage )
                {
                    GameManager.gameManager.GuildManager.SetGuildRedPoints();

                    CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, GameManager.gameManager.PlayerDataPool.GuildAlertType);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);

                    GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList.Clear();
                    GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList.AddRange(data.GuildData.GuildLuckyPackets);
                    GuildLuckyPacketUI.SortGuildLuckyPacket();
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildLuckyPacket, GuildLuckyPacketUI.CheckGuildLuckyPacketAlert() || GuildLuckyPacketUI.CheckGlobalLuckyPacketAlert());
                }
            }
            
            
        }
        else if (data.Result == 0)//返回0，不是这个帮派的成员，直接打开帮派的加入界面,返回0是自己打开的，而不是帮派驱逐
        {
            if (data.Stage == 0)
            {
                GameManager.gameManager.GuildManager.SetGuildMemberData(data.GuildData);
            }
            else
            {
                GameManager.gameManager.GuildManager.SetGuildMemberData(data);
            }

            // The guild boss id and the red-point check are updated only on stages 0 and 2, the
            // same stages that trigger refresh in the member branch.
            if (data.Stage == 0 || 2 == data.Stage)
            {
                GameManager.gameManager.PlayerDataPool.GuildBossId = data.GuildData.GuildBossId;
                GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
            }
            
            // OpenMark set means the panel must not be opened for this reply. The base-attribute
            // request is sent only when the panel is actually opened here.
            if ( (data.Stage == 0 || data.Stage == 1) && !GameManager.gameManager.GuildManager.OpenMark)
            {
                if (!UIManager.GetUIByUIInfo(UIInfo.GuildPanel))
                {
                    UIManager.ShowUI(UIInfo.GuildPanel);
                    CG_GetNewBaseAttr state = new CG_GetNewBaseAttr();
                    NetworkSystem.Instance.SendMessage(state);
                }
                
            }
            // OpenMark is cleared after every result-0 message, so it suppresses opening the panel
            // for one reply at most.
            GameManager.gameManager.GuildManager.OpenMark = false;
        }
        else if (data.Result == 1)//服务器发送帮派已驱逐时，关闭自己
        {
            if (UIManager.GetUIByUIInfo(UIInfo.GuildPanel))
            {
                UIManager.CloseUI(UIInfo.GuildPanel);
            }
        }

        // The member event fires on stages 0 and 2 for any result code, including 1 and codes not
        // handled above.
        if (data.Stage == 0 || 2 == data.Stage)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_GetAllGuildMems, data.Result);
        }
    }
}
