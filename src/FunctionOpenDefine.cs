/// <summary>
/// Function-open identifiers numbered 0 to 7, from en_lingbao_suipian through en_wish.
/// </summary>
public enum FunctionOpenDefine
{
    en_lingbao_suipian = 0,
    en_zhu_hun,
    en_zhanhun,
    en_shenzhuang,
    en_gangbang,
    en_marry_xinwu,
    en_war_pet,
    en_wish,
}
