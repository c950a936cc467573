/// <summary>
/// Numbers eight scene types from ECST_LevelSealCopySceneStage at 0 to ECST_SojournTowerCopyScene
/// at 7.
/// </summary>
public enum ECopySceneType
{
    ECST_LevelSealCopySceneStage = 0,
    ECST_FieldBoss,
    ECST_WorldBoss01,
    ECST_WorldBoss02,
    ECST_Coliseum,
    ECST_CoinCopyScene,
    ECST_XiLianSCCopyScene,
    ECST_SojournTowerCopyScene,
}
