using System.IO;
using ProtoBuf;
using Shark;
using Xunit;

[Collection("engine")]
public class MessageDecodeTests
{
    [Fact]
    public void DecodeByIdReadsARegisteredMessage()
    {
        new ProtoNetSerialize().Init();
        object msg = ProtoNetSerialize.Decode(ProtoNetSerializeHelper.Encode(new GC_MyMarry_Ret { Ret_Type = 8 }));
        Assert.Equal(8, Assert.IsType<GC_MyMarry_Ret>(msg).Ret_Type);
    }

    [Fact]
    public void AnEvolutionReplyKeepsADeletedCompanionsLongGuid()
    {
        // Field 2, a varint: 5000000000.
        byte[] body = { 0x10, 0x80, 0xE4, 0x97, 0xD0, 0x12 };
        GC_WarPetEvolutionRet ret = Serializer.Deserialize<GC_WarPetEvolutionRet>(new MemoryStream(body));
        Assert.Equal(5000000000L, Assert.Single(ret.DeletePetGuidList));
    }
}
