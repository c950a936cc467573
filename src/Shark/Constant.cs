namespace Shark
{
    /// <summary>
    /// Constants the UI passes as plain ints: sound effect ids for SoundManager.PlaySoundEffect,
    /// and item-show bits that Utils.GetBitNumOfItemShowTypeList folds into an item's show mask.
    /// </summary>
    public static class Constant
    {
        public static class ESoundEffectId
        {
            public const int UI_Button = (int)global::ESoundEffectId.UI_Button;
            public const int Shop_Btn = (int)global::ESoundEffectId.Shop_Btn;
            public const int UI_Close = (int)global::ESoundEffectId.UI_Close;
        }

        public static class ItemShowType
        {
            public const int BW_ITEMSHOW_TYPE_ICON = 0;
            public const int BW_ITEMSHOW_TYPE_COUNT = 1;
            public const int BW_ITEMSHOW_TYPE_QUALITY = 2;
            public const int BW_ITEMSHOW_TYPE_GET_PATH = 3;
            public const int BW_ITEMSHOW_TYPE_LEVEL = 4;
        }
    }
}
