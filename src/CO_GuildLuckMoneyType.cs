/// <summary>Kinds of guild lucky money (the packet's Type).</summary>
public enum CO_GuildLuckMoneyType
{
    GuildLuckMoneyType_Normal = 0,
    GuildLuckMoneyType_RedPacket = 1,
}
