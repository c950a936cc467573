/*
 * Client-side handlers for wedding and marriage messages. Some store partner and wedding data in
 * GameManager's PlayerDataPool and then fire CEventManager events so panels can refresh. Others
 * pass requests to MarryManager, or turn a result code into a tip message or a panel. Partner
 * state is shared across handlers: the divorce result reads PartnerGuid before resetting it, and
 * the marriage-success handler writes all the partner fields from its message.
 */
using System.Collections.Generic;
using Games.LogicObj;

namespace Shark
{
    /**
	 * 婚礼系统 初始化婚礼id
	 */
    public class GC_InitMyHunLiIdHandler
    {
        /// <summary>
        /// Replaces the wedding id, the guest cap and both guest lists from one message, then fires
        /// five refresh events so each related panel and the red-point display can reload from the
        /// data pool.
        /// </summary>
        public static void Execute(object msg)
        {
            GC_InitMyHunLiId rsp = msg as GC_InitMyHunLiId;
            if (rsp == null)
                return;

            GameManager.gameManager.PlayerDataPool.MyHunLiId = rsp.HunLiId;
            GameManager.gameManager.PlayerDataPool.HunLiPeopleMaxNum = rsp.MaxNum;

            // Both lists are cleared before AddRange, so a repeated message replaces them instead
            // of appending. For example, three stored guests and a message carrying two leave
            // exactly two.
            GameManager.gameManager.PlayerDataPool.MarryApplyList.Clear();
            GameManager.gameManager.PlayerDataPool.MarryBinKeList.Clear();

            GameManager.gameManager.PlayerDataPool.MarryBinKeList.AddRange(rsp.BinKeList);
            GameManager.gameManager.PlayerDataPool.MarryApplyList.AddRange(rsp.ApplyList);

            // All five events carry no payload and fire only after the data pool is updated, so
            // listeners read the new lists and cap.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateYaoQingBinKePanel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBinKeGuanLiPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWedingPeopleMaxNum);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeTelvarelXiXianGouYPos);
        }
    }

    /**
	 * 有人发起求婚
	 */
    public class GC_RequestMarryHandler
    {
        public static void Execute(object msg)
        {
            GC_RequestMarry_Ask rsp = msg as GC_RequestMarry_Ask;
            if (rsp == null)
                return;
            // Passes the requester's name and marry type to MarryManager, which handles the
            // confirmation; nothing is stored here.
            GameManager.gameManager.MarryManager.RequestMarryConfirm(rsp.RequestUserName, rsp.RequestMarryType);
        }
    }
    /**
	 * 有人发起离婚
	 */
    public class GC_RequestDivorceHandler
    {
        public static void Execute(object msg)
        {
            GC_RequestDivorce_Ask rsp = msg as GC_RequestDivorce_Ask;
            if (rsp == null)
                return;

            // The message's contents are not read; only its arrival triggers
            // MarryManager.RequestDivorce.
            GameManager.gameManager.MarryManager.RequestDivorce();
        }
    }

    /**
	 * 回复进入婚姻场景结果
	 */
    public class GC_ChangeMarryScene_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_ChangeMarryScene_Ret rsp = msg as GC_ChangeMarryScene_Ret;
            if (rsp == null)
                return;

            // Only codes 1 and 2 show a tip. Code 3 falls into an empty branch and any other code
            // is ignored, so this handler reports nothing for those results.
            if (rsp.Ret_Type == 1)  //消耗物品不存在
            {
                MessageTipManager.ShowTips(34531);
            }
            else if (rsp.Ret_Type == 2) //消耗的橙蜡数量不足
            {
                MessageTipManager.ShowTips(34565);
            }
            else if (rsp.Ret_Type == 3) //成功传送当地图时，并且没有婚礼 不传送
            {

            }
        }
    }

    /**
	 * 创建婚礼场景
	 */
    public class GC_CreateMarryWuNv_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_CreateMarryWuNv_Ret rsp = msg as GC_CreateMarryWuNv_Ret;
            if (rsp == null)
                return;

            // Code 2 opens YaoQingBinKePanel instead of showing a tip; codes 1 and 3 show
            // different tips, and any other code does nothing.
            if (rsp.Ret_Type == 1) //消耗物品不存在
            {
                MessageTipManager.ShowTips(34570);
            }
            else if (rsp.Ret_Type == 2) //缺少地图信息
            {
                UIManager.ShowUI(UIInfo.YaoQingBinKePanel);
            }
            else if (rsp.Ret_Type == 3) //成功传送当地图时，需要进入主城
            {
                MessageTipManager.ShowTips(34571);
            }
        }
    }

    /**
	 * 点赞
	 */
    public class GC_UpdateMarrySceneValueHandler
    {
        public static void Execute(object msg)
        {
            GC_UpdateMarrySceneValue rsp = msg as GC_UpdateMarrySceneValue;
            if (rsp == null)
                return;

            // The new value is forwarded as the event argument and not stored.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarrySceneValue, rsp.Value);
        }
    }

    /**
	 * 离婚结果
	 */
    public class GC_RequestDivorce_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_RequestDivorce_Ret rsp = msg as GC_RequestDivorce_Ret;
            if (rsp == null)
                return;

            // Only code 1 changes state. Codes 2 and 3 show a tip, and any other code does
            // nothing.
            if (rsp.Ret_Type == 1) //离婚成功
            {
                MessageTipManager.ShowTips(34525);

                // The partner lookup must come before PartnerGuid is reset to -1 below, or the
                // partner's head info could not be found and cleared. If the partner is not in the
                // scene, only the local fields are reset.
                Obj_OtherPlayer partner = ObjManager.Instance.FindOtherPlayerInScene(GameManager.gameManager.PlayerDataPool.PartnerGuid);
                if (partner != null)
                {
                    partner.m_playerHeadInfo.ClearPartner();
                }

                // PartnerName becomes "" and PartnerGuid becomes -1 on success, whether or not the
                // partner was found in the scene.
                GameManager.gameManager.PlayerDataPool.PartnerName = "";
                GameManager.gameManager.PlayerDataPool.PartnerGuid = -1;

                Obj_MainPlayer MainPlayer = ObjManager.Instance.MainPlayer;
                // If there is no main player, the name board is not refreshed, but the partner
                // fields have already been reset.
                if (MainPlayer == null) return;

                MainPlayer.ShowNameBoard();
            }
            else if (rsp.Ret_Type == 2) //元宝不足
            {
                MessageTipManager.ShowTips(34520);
            }
            else if (rsp.Ret_Type == 3) //玩家不在线
            {
                MessageTipManager.ShowTips(34523);
            }
        }
    }

    /**
 * 回复伴侣最新的头发的颜色部件信息以及颜色
 */
    public class GC_UpdatePartnerHairInfo_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_UpdatePartnerHairInfo_Ret rsp = msg as GC_UpdatePartnerHairInfo_Ret;
            if (rsp == null)
                return;

            // HairId changes only when flagged, but PartnerHairInfo is always rewritten. It is set
            // to the message's info only when that info is flagged and has at least one Part,
            // otherwise to null. A flagged info with zero parts is therefore cleared, the same as
            // an absent one.
            if (rsp.HairIdSpecified)
                GameManager.gameManager.PlayerDataPool.PartnerHairId = rsp.HairId;
            if(rsp.HairColorInfoSpecified)
            {
                if(rsp.HairColorInfo.Part.Count > 0)
                {
                    GameManager.gameManager.PlayerDataPool.PartnerHairInfo = rsp.HairColorInfo;
                }
                else
                {
                    GameManager.gameManager.PlayerDataPool.PartnerHairInfo = null;
                }
            }
            else
            {
                GameManager.gameManager.PlayerDataPool.PartnerHairInfo = null;
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryInfoPartnerInfo);
        }
    }

    /**
	 * 订婚或者成婚成功
	 */
    public class GC_MarrySuccessHandler
    {
        /// <summary>
        /// Stores the partner's details, then decodes lParam to decide whether to open the
        /// full-screen panel and whether that panel should show its button.
        /// </summary>
        public static void Execute(object msg)
        {
            GC_MarrySuccess rsp = msg as GC_MarrySuccess;
            if (rsp == null)
                return;

            long iValue = rsp.lParam;
            GameManager.gameManager.PlayerDataPool.PartnerName = rsp.PartnerName;
            GameManager.gameManager.PlayerDataPool.PartnerGuid = rsp.PartnerGuid; ;
            // PartnerDate is stamped with ServerTimeHelper.CurServerTime when the message is
            // handled, not taken from the message.
            GameManager.gameManager.PlayerDataPool.PartnerDate = ServerTimeHelper.CurServerTime;
            GameManager.gameManager.PlayerDataPool.PartnerMenPai = rsp.PartnerMenPai;
            GameManager.gameManager.PlayerDataPool.PartnerKneadfaceData = rsp.PartnerKneadfaceData;
            GameManager.gameManager.PlayerDataPool.PartnerHairId = rsp.PartnerHair;

            //订婚广播：主角guid * 10 + 2            订婚邀请自己的人guid * 10 + 2
            //成婚广播：主角guid * 10 + 3            成婚邀请自己的人guid * 10 + 3

            long lobjId = iValue / 10;
            // lParam packs a guid and a type as guid * 10 + type. For example, 12345672 gives
            // lobjId 1234567 and iType 2. Integer division and remainder in C# truncate toward
            // zero, so a negative lParam gives a negative iType and no panel.
            long iType = iValue % 10;
            // The button flag is true only when the encoded guid is the main player's own GUID.
            bool bShowBtn = (lobjId == ObjManager.Instance.MainPlayer.GUID);
            // Only types 2 and 3 open HeroFullScreenPanel; the button flag is sent through an
            // event from the ShowUI callback, after the show step.
            if (iType == 2 || iType == 3)
            {
                UIManager.ShowUI(UIInfo.HeroFullScreenPanel, (a, b) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowYinYuanPanelBtn, bShowBtn);
                });
            }

          }
    }
}
