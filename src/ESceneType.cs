public enum ESceneType
{
    ECopyScene = 0,
    Copy,
    ESceneType_ZhaoYao,
}
