/*
 * Handles a server message to play an effect on a scene character: finds the character by MonObjId
 * and, if EffId is specified, plays that effect on it.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;
/// <summary>
/// 控制指定对象播放掉落的帧特
/// </summary>
public class GC_PlayDropEffHandler
{ 
    public static void Execute(object msg)
    {
        GC_PlayDropEff oRecv = msg as GC_PlayDropEff;
        if (oRecv == null)
            return;

        Obj_Character oChar = ObjManager.GetInstance().FindObjCharacterInScene((int)oRecv.MonObjId);
        if (null == oChar)
        {
            return;
        }

        if (oRecv.EffIdSpecified)
        {
            oChar.PlayEffect((int)oRecv.EffId);
        }
    }
}
