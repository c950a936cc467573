public enum EFeaturesSoundID
{
    OtherEvent_CloseUI = 0,
    ClickCancel,
}
