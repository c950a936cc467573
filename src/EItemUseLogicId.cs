/// <summary>Use logic ids of the common item table (Tab_CommonItem.UseLogicId): how using an item is handled.</summary>
public enum EItemUseLogicId
{
    None = 0,
    HpItem = 1,
    CreateMonster = 2,
    CreateBuff = 3,
    ChangeMenpai = 4,
    CreatePK = 5,
    OpenGift = 6,
    EmotionClass = 7,
    AccessoryActive = 8,
    ActiveWing = 9,
    ActiveAvatar = 10,
    RoseFlower = 11,
    OpenRuneBox = 12,
    OpenJewelRecharge = 13,
    UseCakIats = 14,
}
