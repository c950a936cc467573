/// <summary>
/// Numbers six layers from ECL_Main at 0 to ECL_Player at 5.
/// </summary>
public enum ECameraLayer
{
    ECL_Main = 0,
    ECL_HeightMap,
    ECL_TerrainUI,
    ECL_SceneAvatarNode,
    ECL_HoverNPC,
    ECL_Player,
}
