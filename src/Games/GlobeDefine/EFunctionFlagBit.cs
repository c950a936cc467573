namespace Games.GlobeDefine
{
    /// <summary>
    /// Bits of PlayerData.FunctionOpen (BitOperator.GetBitFlag) set once a function is open.
    /// </summary>
    public enum EFunctionFlagBit
    {
        EF_Accessory = 13,
    }
}
