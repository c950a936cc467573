/// <summary>
/// UI ids: a name that UIInfo also has keeps UIInfo's number; the others count up from 10000.
/// </summary>
public enum EUI
{
    JianBaoGePanel = 819,
    PaintRewardPreviewUI = 10000,
    PaintBuyConfirmUI = 10001,
    PaintShowUI = 10002,
    SelectGiftsNumTip = 901,
    SelectGiftPanel = 291,
    SelectGiftsPanelNew = 900,
    StarSoulRongLianResultInfo = 10003,
    TipQingXuanCtrl = 10004,
    TipQingXuanSubmit = 10005,
    TipWorldServer = 386,
    HeroPanel = 10006,
}
