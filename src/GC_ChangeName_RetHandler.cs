/*
 * Applies a confirmed role rename. The new name goes into the main player's base attributes and,
 * while in a team, into the player's own team member entry; then every name board the player owns
 * is redrawn, the rename event fires, the rename window closes and a tip is shown. With no main
 * player the handler stops before anything is written.
 */
using System;
using Games.LogicObj;
using Shark;
using UnityEngine;


public class GC_ChangeName_RetHandler
{
	public static void Execute(object msg)
    {
		GC_ChangeName_Ret vNetData = msg as GC_ChangeName_Ret;
		if(vNetData == null)return;
        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
        if (player == null) return;
        GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName = vNetData.Name;
        if(player.IsInTeam())
        {
            TeamMemberUnit memUnit = GameManager.gameManager.TeamManager.GetMemberByGuid(player.GUID);
            if(memUnit != null)
            {
                memUnit.Name = vNetData.Name;
            }
        }
        // Boards are redrawn only after the name is stored so they pick up the new value; each
        // companion object is null-checked because any of them may be absent.
        player.ShowNameBoard();

        if(player.StarSoulObj != null)
        {
            player.StarSoulObj.ShowNameBoard();
        }
        if(player.WarPetObj != null)
        {
            player.WarPetObj.ShowNameBoard();
        }
        if(player.MaiDianStarSoulObj != null)
        {
            player.MaiDianStarSoulObj.ShowNameBoard();
        }
        if (player.MaiDianStarSoulObj2 != null)
        {
            player.MaiDianStarSoulObj2.ShowNameBoard();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_OnChangeName);
        UIManager.CloseUI(UIInfo.ChangeNameUI);
        MessageTipManager.ShowTips(GlobalMsgIDDefine.SYSYTEM_RENAME);

        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            var acc = GameManager.gameManager.LoginInfo.AccData;
            var now = ServerTimeHelper.GetCurDateTime();
            var timeInt = Convert.ToInt64(ServerTimeHelper.ConvertDateTimeInt(now));

            var attr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
            var attr2 = player.BaseAttr;
        }
        SdkEvent.Dot("EVENT_ROLENAME_CHANGE");
    }
}
