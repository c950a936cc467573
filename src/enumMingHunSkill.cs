public enum enumMingHunSkill
{
    Max = 0,
}
