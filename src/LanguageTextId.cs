/// <summary>
/// Client dictionary ids of the discount shop texts. Stage_2300_ZheKouShopUI_32 is the first of
/// the per-discount texts (32 + discount).
/// </summary>
public enum LanguageTextId
{
    Stage_2300_ZheKouShopUI_21 = 2300021,
    Stage_2300_ZheKouShopUI_32 = 2300032,
    Stage_2300_ZheKouShopUI_33 = 2300033,
}
