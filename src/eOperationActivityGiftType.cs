/// <summary>
/// Operation activity gift types; only ShouChongLiBao, value 0, is defined.
/// </summary>
public enum eOperationActivityGiftType
{
    eOperationActivityGift_ShouChongLiBao = 0,
}
