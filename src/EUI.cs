/// <summary>
/// UI ids: a window that already has a number (a UIInfo constant or a Tab_UIInfo row) keeps it; the others have numbers no other window uses.
/// </summary>
public enum EUI
{
    JianBaoGePanel = 819,
    PaintRewardPreviewUI = 598,
    PaintBuyConfirmUI = 3032,
    PaintShowUI = 599,
    SelectGiftsNumTip = 901,
    SelectGiftPanel = 291,
    SelectGiftsPanelNew = 900,
    StarSoulRongLianResultInfo = 3033,
    TipQingXuanCtrl = UIInfo.TipCSQingXuan,
    TipQingXuanSubmit = 3035,
    TipWorldServer = 386,
    HeroPanel = 3036,
}
