using System.IO;
using Xunit;
using ZentaRix;

public class ProtocolTests
{
    [Fact]
    public void ChatRequireRoundTripsThroughProtobuf()
    {
        var sent = new PBChatRequire { chat_channel = 3, chat_content = "hello", item_slot = 7 };
        var ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, sent);
        ms.Position = 0;
        var got = ProtoBuf.Serializer.Deserialize<PBChatRequire>(ms);
        Assert.Equal(3u, got.chat_channel);
        Assert.Equal("hello", got.chat_content);
        Assert.Equal(7u, got.item_slot);
    }
}
