namespace Shark
{
    /// <summary>
    /// Message ids named in the [Message] attributes of WitCompeteRankMessages.cs. Each value is the id
    /// ProtoNetSerialize.Init registers for the same class (the ids that travel on the wire).
    /// </summary>
    public static class GameMessage
    {
        public const ushort GC_BUYZHEKOUSHANGDIANITEM_RET = 1678;
        public const ushort CG_SMDPUZZLEDATA = 447;
        public const ushort GC_SMDPUZZLEDATA = 1679;
        public const ushort CG_WITCOMPETE = 448;
        public const ushort GC_WITCOMPETE = 1680;
        public const ushort CG_ACTWITRANK = 449;
        public const ushort GC_ACTWITRANK = 1681;
        // a data record, not a message: a number past the end of ProtoNetSerialize.Init's table
        public const ushort RANKACTWITPLAYERDATA = 3087;
        public const ushort GC_SYSCONTINUOUSANSWER = 1682;
        public const ushort CG_INHERITREWANDSTATE = 451;
        public const ushort GC_GETINHERITREWARD = 1685;
        public const ushort CG_TIMINGBOX = 452;
        public const ushort GC_TIMINGBOX = 1688;
        public const ushort GC_MOXIANGYABOSSDIE = 1689;
        // a data record, not a message: a number past the end of ProtoNetSerialize.Init's table
        public const ushort ZHONGSHENDIANPLAYERDATA = 3088;
        public const ushort GT_GETZHONGSHENDIANRANKDATA_ASK = 453;
        public const ushort GT_GETZHONGSHENDIANRANKDATA_RET = 1691;
        public const ushort GLG_GETZHONGSHENDIANRANKDATA = 3067;
        public const ushort CG_REQUESTXINRUIRANKDATA = 454;
        public const ushort GLG_GETXINRUIRANKDATA = 3068;
        public const ushort GC_RETXINRUIRANKDATA = 1692;
        public const ushort CG_COMBATUPGETATTRIBUTE = 455;
        public const ushort GC_COMBATUPGETATTRIBUTE = 1693;
        // not in ProtoNetSerialize.Init: the free number after CG_COMBATUPGETATTRIBUTE (455)
        public const ushort CG_FIRSTRECHARGEDATA = 456;
    }
}
