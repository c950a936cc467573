/// <summary>The natal chart's skill slots: five (DestinyUI_NatalChart's skillParentArr and its five passive skills).</summary>
public enum enumMingHunSkill
{
    Max = 5,
}
