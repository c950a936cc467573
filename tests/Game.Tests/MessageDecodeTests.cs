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

}
