/// <summary>
/// The warning shown before entering a copy scene whose attribute minimums (Tab_AttributeLess)
/// the player does not reach (UIInfo.TipEnterCopyScene, 249). It has no row, so it never opens:
/// only the open callback that ArtifactUnitUILogic passes is kept.
/// </summary>
public class TipEnterCopySceneUILogic : ComponentBase
{
    public static void OnOpenUI(bool bSuccess, object[] param)
    {
    }
}
