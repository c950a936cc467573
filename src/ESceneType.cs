public enum ESceneType
{
    // Tab_SceneClass.Type of a copy scene (0 is an ordinary map; JuHunCopyScene and
    // XiLianFuBenEnterUI read 2 as a copy scene).
    ECopyScene = 2,
    Copy = 2,
    // Compared with RunningScene: a scene id, not a Type.
    ESceneType_ZhaoYao = 2,
}
