/*
 * Static Execute handlers for incoming messages, each matching the void(object) shape of
 * MessageDispatch.MsgHandler. Each casts its argument with as and returns silently when the result
 * is null. After that, most fire a CEventManager event, change the UI, or both. The mop-up handler
 * also refreshes copy-scene counts, opens the mop-up UI, hands it the message once the UI calls
 * back, and sends a JsonData record to SdkEvent.Dot.
 */
using System;
using System.Linq;
using UnityEngine;
using Shark;
using LitJson;

namespace Shark
{
    #region 类名: GC_YingYanLevelStart_RetHandler
    /// <summary>
    /// 处理 GC_YingYanLevelStart_Ret
    /// </summary>
    public class GC_YingYanLevelStart_RetHandler
    {
		/// <summary>
        /// GC_YingYanLevelStart_Ret
        /// </summary>
        /// <param name="msg"></param>
        public static void Execute( object msg)
    	{
			//消息主体
            GC_YingYanLevelStart_Ret vResult = msg as GC_YingYanLevelStart_Ret;
            // The as cast yields null both for a null msg and for a message of another type, so
            // either case returns without firing the event.
            if (null == vResult)
            {
                return;
            }
            //对应的逻辑处理
            CEventManager.Instance.FireEvent( EEventType.Event_YingYanOnLevelStart);
    	}
    }
    #endregion
}

namespace Shark
{
    #region 类名: GC_YingYanLevelEnd_RetHandler
    /// <summary>
    /// 处理 GC_YingYanLevelEnd_Ret
    /// </summary>
    public class GC_YingYanLevelEnd_RetHandler
    {
		/// <summary>
        /// GC_YingYanLevelEnd_Ret
        /// </summary>
        /// <param name="msg"></param>
        public static void Execute( object msg)
    	{
			//消息主体
            GC_YingYanLevelEnd_Ret vResult = msg as GC_YingYanLevelEnd_Ret;
            // When the cast succeeds, the level-end event below is fired with Count, Exp and Money
            // as arguments in that order, and listeners read them in that order.
            if (null == vResult)
            {
                return;
            }
            //对应的逻辑处理
            CEventManager.Instance.FireEvent( EEventType.Event_YingYanOnLevelEnd, vResult.Count, vResult.Exp, vResult.Money);
    	}
    }
    #endregion
}

namespace Shark
{
    #region 类名: GC_YingYanGetReward_RetHandler
    /// <summary>
    /// 处理 GC_YingYanGetReward_Ret
    /// </summary>
    public class GC_YingYanGetReward_RetHandler
    {
		/// <summary>
        /// GC_YingYanGetReward_Ret
        /// </summary>
        /// <param name="msg"></param>
        public static void Execute( object msg)
    	{
			//消息主体
            GC_YingYanGetReward_Ret vResult = msg as GC_YingYanGetReward_Ret;
            if (null == vResult)
            {
                return;
            }
            //对应的逻辑处理
            CEventManager.Instance.FireEvent( EEventType.Event_YingYanUpdateRewards);
    	}
    }
    #endregion
}

namespace Shark
{
    #region 类名: GC_YingYanTimeOutHandler
    /// <summary>
    /// 处理 GC_YingYanTimeOut
    /// </summary>
    public class GC_YingYanTimeOutHandler
    {
		/// <summary>
        /// GC_YingYanTimeOut
        /// </summary>
        /// <param name="msg"></param>
        public static void Execute( object msg)
    	{
			//消息主体
            GC_YingYanTimeOut vResult = msg as GC_YingYanTimeOut;
            if (null == vResult)
            {
                return;
            }
            //对应的逻辑处理
            UIManager.CloseUI(UIInfo.YingYan);
            // The YingYan panel is closed first, then the tip with id 91014 is shown through
            // MessageTipManager.
            MessageTipManager.ShowTips(91014);
    	}
    }
    #endregion
}

namespace Shark
{
    #region 类名: GC_YingYanPickPig_RetHandler
    /// <summary>
    /// 处理 GC_YingYanPickPig_Ret
    /// </summary>
    public class GC_YingYanPickPig_RetHandler
    {
		/// <summary>
        /// GC_YingYanPickPig_Ret
        /// </summary>
        /// <param name="msg"></param>
        public static void Execute( object msg)
    	{
			//消息主体
            GC_YingYanPickPig_Ret vResult = msg as GC_YingYanPickPig_Ret;
            if (null == vResult)
            {
                return;
            }
    	}
    }
    #endregion
}

namespace Shark
{
    #region 类名: GC_MopUpCopyScene_Ret_Handler
    public class GC_MopUpCopyScene_Ret_Handler
    {
        public static void Execute(object msg)
        {
            GC_MopUpCopyScene_Ret vMsg = msg as GC_MopUpCopyScene_Ret;
            // Returns early for null or another message type, so none of the events, the UI call
            // or the log record below runs.
            if (vMsg == null)
                return;
            // The count-refresh event fires first, with a null argument, before the mop-up UI is
            // requested.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, null);
            // The init event is fired from ShowUI's callback rather than directly, so the mop-up
            // UI's listeners get vMsg only when ShowUI invokes the delegate; the lambda captures
            // vMsg for that later call.
            UIManager.ShowUI(UIInfo.MopUpUI, delegate (bool bSync, object[] vParams)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitAfterMopUpUI, vMsg, null);
            });
            
            #region 数数日志
            // Takes a JsonData record from ChanConnector and fills its event_type, StageID and
            // PassNum keys before passing it to SdkEvent.Dot.
            JsonData eventdata = ChanConnector.GetJsonData();
            eventdata["event_type"] = "EventStageQuickPass";
            // StageID is the SceneId from the Tab_CopySceneLimit row for vMsg.CopySceneId,
            // converted to text, not the copy-scene id itself.
            eventdata["StageID"] = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId).SceneId.ToString();
            // PassNum is always the text 0, whatever the message contains.
            eventdata["PassNum"] = 0.ToString();
            SdkEvent.Dot(eventdata);
            #endregion
        }
    }
    #endregion
}
