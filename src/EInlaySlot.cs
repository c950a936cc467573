/// <summary>
/// Numbers four slots: GOD 0, GOD_SEVEN 1, BAOSHI_1 2, BAOSHI_2 3.
/// </summary>
public enum EInlaySlot
{
    GOD = 0,
    GOD_SEVEN,
    BAOSHI_1,
    BAOSHI_2,
}
