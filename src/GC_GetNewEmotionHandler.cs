/*
 * Unlocks a new emotion class sent by the server. Class ids that are not in the emotion class
 * table are ignored. For a known class, the class is added to the player's emotion data, the
 * emotion tip is shown with the class and false, and the get-emotion event fires.
 */
using Shark;

public class GC_GetNewEmotionHandler
{
    public static void Execute(object msg)
    {
        GC_GetNewEmotion ret = msg as GC_GetNewEmotion;
        if (ret == null)
        {
            return;
        }
        var emotionclsss = DataInstance<Tab_EmotionClass>.Instance.GetDataById(ret.Class);
        if (emotionclsss == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.EmotionData.AddEmotinoClass(ret.Class);

        UIManager.ShowUI(UIInfo.TipEmotion, TipEmotion.OnShowUI, new object[] { ret.Class , false});
        CEventManager.Instance.FireEvent<int>(EEventType.Event_GetEmotion, ret.Class);
    }
}
