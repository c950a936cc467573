namespace Games.Item
{
    /// <summary>
    /// Item constants: the body part (equip component) ids.
    /// </summary>
    public static class ItemConstant
    {
        public enum BodyType
        {
            BODY_WEAPON = 0,
            BODY_RIDE = 11,
        }
    }
}
