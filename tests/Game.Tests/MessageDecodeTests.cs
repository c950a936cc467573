/*
 * Tests message decoding three ways: ProtoNetSerialize's id-keyed decode of an encoded message,
 * protobuf-net's raw read of a long field, and the network path dropping a message whose id is
 * disabled.
 */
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
        // Init runs on a fresh instance before the static Decode reads the encoded bytes back by
        // id.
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
        // 5000000000 is above int.MaxValue, so only a long element keeps it whole.
        Assert.Equal(5000000000L, Assert.Single(ret.DeletePetGuidList));
    }

    // A message id disabled through ProtoNetSerialize is dropped when it arrives: the draw reply is
    // not handled, while the coin sync the server sends after it is.
    [Fact]
    public void ADisabledMessageIsNotHandledWhenItArrives()
    {
        using var play = new Play("appraiser",
            "on CG_JianBaoGe_Ask GC_JianBaoGe_Ret {\"Result\": 1, \"ItemId\": [102000001], \"ItemCount\": [1]}\n" +
            "on CG_JianBaoGe_Ask GC_Sync_Coin {\"m_Money\": 4321, \"m_ObjId\": 1}\n");
        bool drawn = false;
        CEventManager.Instance.RegisterEvent(EEventType.Event_JianBaoGe, () => drawn = true);
        // The id comes from the helper's type-to-id table.
        ProtoNetSerialize.AddDisableMsg(ProtoNetSerializeHelper.s_DicIDName[typeof(GC_JianBaoGe_Ret)]);
        try
        {
            NetworkSystem.Instance.SendMessage(new CG_JianBaoGe_Ask { RequestType = 1 });
            // The coin sync comes after the draw reply in the script, so once it lands the reply
            // has already arrived.
            GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.Money.GetMoney_Money() == 4321, 600);
        }
        finally
        {
            // Cleared in finally so later tests in the shared engine collection still get the
            // reply.
            ProtoNetSerialize.ClearDisableMsg();
        }

        Assert.False(drawn);
    }
}
