public enum EUI
{
    JianBaoGePanel = 0,
    PaintRewardPreviewUI,
    PaintBuyConfirmUI,
    PaintShowUI,
    SelectGiftsNumTip,
    SelectGiftPanel,
    SelectGiftsPanelNew,
    StarSoulRongLianResultInfo,
    TipQingXuanCtrl,
    TipQingXuanSubmit,
    TipWorldServer,
    HeroPanel,
}
