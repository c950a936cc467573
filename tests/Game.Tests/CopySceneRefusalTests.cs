using System.Collections.Generic;
using Games.LogicObj;
using Shark;
using Xunit;

[Collection("engine")]
public class CopySceneRefusalTests
{
    [Fact]
    public void ARefusedCopySceneRequestShowsItsReasonAsTheNpcsDialog()
    {
        using var play = new Play("copyleader", "GC_CREATE_NPC {\"serverId\": 31, \"dataId\": 526000, \"posX\": 101, \"posZ\": 100, \"curforce\": 1, \"name\": \"Guide\", \"Level\": 3, \"HpMax\": 100, \"CurHp\": 100}\n"
            + "on CG_RequestGoToCopyScene GC_RetRequestCopyScene {\"IdObj\": 31, \"IdScript\": -1, \"NotTeamLeader\": true}\n");
        try
        {
            GameStart.RunUntil(() => Singleton<ObjManager>.Instance.FindObjInScene(31) != null, 600);
            List<Struct_ScriptEventItem> shown = null;
            // The listener is registered before the send so the answer's event cannot be missed;
            // it keeps only the item list.
            CEventManager.Instance.RegisterEvent<List<Struct_ScriptEventItem>, bool>(EEventType.Event_SetNpcScriptRequst, (items, isMain) => shown = items);
            NetworkSystem.Instance.SendMessage(new CG_RequestGoToCopyScene { CopySceneId = 1, Accept = true });
            GameStart.RunUntil(() => shown != null, 300);
            Assert.Equal(StrDictionary.GetClientDictionaryString(8544) + "\n", Assert.Single(shown).strString);
        }
        finally
        {
            // Clearing scene objects in finally keeps NPC 31 out of later engine tests even when
            // an assertion fails.
            Singleton<ObjManager>.Instance.ClearSceneObj();
        }
    }
}
