/*
 * Starts auto-pathing to a point the server names. SceneId -1 means there is no target, so a tip
 * shows and nothing else happens. Search types 1 and 2 each show their own tip first, and other
 * types show none. A help-path point at (Posx, Posz) is then built and handed to BuildPath
 * together with the gold server box callback and ServerId.
 */
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
using Shark;
using UnityEngine;

public class GC_TellAutoSearchHandler
{
    public static void Execute(object msg)
    {
        var recvMsg = msg as GC_TellAutoSearch;

        if (recvMsg == null)
            return;

        if (recvMsg.SceneId == -1)
        {
            MessageTipManager.ShowTips(3612);
            return;
        }

        if (recvMsg.SearchObjType == 1)
        {
            MessageTipManager.ShowTips(3609);
        }
        else if (recvMsg.SearchObjType == 2)
        {
            MessageTipManager.ShowTips(3610);
        }

        Obj_MainPlayer pMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        var _point = new AutoSearchPoint(recvMsg.SceneId, recvMsg.Posx, recvMsg.Posz);
        _point.ChangeSenceType = (int) eChangeSceneType.ChangeSceneType_HelpPath;
        GameManager.gameManager.AutoSearch.BuildPath(_point, true, true, 2.0f,
            GameManager.gameManager.GroupPointsManager.ShowGoldServerBox, recvMsg.ServerId);
    }
}
