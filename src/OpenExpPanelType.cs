/// <summary>
/// Page that ExpCSUI.OpenExpCSUI opens: 0 the end page, 3 encourage, 4 potion, 5 guard.
/// </summary>
public enum OpenExpPanelType
{
    OpenExpPanelType_End = 0,
    OpenExpPanelType_Encourage = 3,
    OpenExpPanelType_Potion = 4,
    OpenExpPanelType_ShouHu = 5,
}
