/// <summary>
/// Defines one transfer type, STT_LineChange, explicitly set to zero.
/// </summary>
public enum ESceneTransferType
{
    STT_LineChange = 0,
}
