using System.Collections.Generic;
using Shark;

/// <summary>Questions about the kind of copy scene the player is in.</summary>
public static class GameDefineCopyScene
{
    /// <summary>The boss-home panel lists the Tab_WorldBoss rows whose Class / 100 is 2 (the home bosses).</summary>
    public const int BossHomeClass = 2;

    /// <summary>A scene is a boss-home floor when a home boss (Class / 100 == 2) stands in it.</summary>
    public static bool IsBossHomeScene(int sceneId)
    {
        List<Tab_WorldBoss> lstData = DataInstance<Tab_WorldBoss>.Instance.ListData;
        if (lstData == null)
        {
            return false;
        }
        for (int i = 0; i < lstData.Count; i++)
        {
            if (lstData[i].SceneID == sceneId && lstData[i].Class / 100 == BossHomeClass)
            {
                return true;
            }
        }
        return false;
    }
}
