/*
 * Opens the Level2Pwd unlock window whenever a message of this type arrives; its fields are not
 * read.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;

public class GC_OpenLevel2PwdHandler
{
    public static void Execute(object msg)
    {
        GC_OpenLevel2Pwd vNetData = msg as GC_OpenLevel2Pwd;
        if(vNetData !=null)
        {
            UIManager.ShowUI(UIInfo.Level2PwdUnlockUI);
        }
    }
}
