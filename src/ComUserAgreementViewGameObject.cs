/// <summary>Slots of the user-agreement view's AttributeList object list, in the order UserProlicyUI reads them.</summary>
public enum ComUserAgreementViewGameObject
{
    PANEL = 0,
    RIGHTSCROLLROOT = 1,
    TABLE = 2,
    LABEL01 = 3,
    USERPOLICAL = 4,
    USERPRIVATE = 5,
}
