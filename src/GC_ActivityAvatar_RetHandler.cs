using Shark;

/// <summary>
/// The activity avatar's level and experience.
/// </summary>
public class GC_ActivityAvatar_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ActivityAvatar_Ret vMsg = msg as GC_ActivityAvatar_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.FillActivityAvatarData(vMsg);
    }
}
