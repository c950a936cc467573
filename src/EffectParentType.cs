public enum EffectParentType
{
    FixedParent = 0,
}
