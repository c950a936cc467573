/// <summary>
/// 捏脸界面。IsShowingQualitySetPanel：捏脸界面上的画质设置面板是否正在显示（显示时
/// GameManager 不自动调整画质）。
/// </summary>
public class KneadFaceUILogic : ComponentBase
{
    public static bool IsShowingQualitySetPanel { get; set; }
}
