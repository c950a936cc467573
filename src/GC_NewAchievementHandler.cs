using Shark;

/// <summary>
/// An achievement reached. Before the main player is in a scene it waits in HonorData's login
/// queue, which the main player empties on entering the scene.
/// </summary>
public class GC_NewAchievementHandler
{
    public static void Execute(object msg)
    {
        GC_NewAchievement vMsg = msg as GC_NewAchievement;
        if (vMsg == null)
            return;

        HonorData honor = GameManager.gameManager.PlayerDataPool.HonorData;
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            honor.PushNewAchvBeforeLogin(vMsg.Id);
        else
            honor.HandleOneNewAchv(vMsg.Id);
    }
}
