/*
 * Serializes a login Message with protobuf-net the way the client sends it, reads it back from the
 * bytes alone, and checks that every field set comes back unchanged while the parts that were
 * never set come back null.
 */
using System.IO;
using ProtoBuf;
using protocol;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void ALoginRequestCrossesTheWireInItsEnvelope()
    {
        // Built as LoginRqst and BaseRqst.send build it, written as NetManager.SendMessage writes it.
        Message msg = new Message();
        msg.type = MSG.Login;
        msg.uid = "";
        msg.request = new Request();
        msg.request.loginRequest = new LoginRequest();
        msg.request.loginRequest.ptid = "10000002";
        msg.request.loginRequest.channel = 1;
        msg.request.loginRequest.platformParams = "{\"username\":\"10000002\"}";
        msg.request.loginRequest.source = 2;
        msg.request.loginRequest.isReconnect = true;
        MemoryStream memStream = new MemoryStream();
        Serializer.Serialize<Message>(memStream, msg);

        // Read back from the bytes alone, as the game server reads a frame's body.
        Message read = Serializer.Deserialize<Message>(new MemoryStream(memStream.ToArray()));

        Assert.Equal(MSG.Login, read.type);
        Assert.Equal("", read.uid);
        // Members never set before writing are absent from the bytes, so they read back as null:
        // the response and the request's other request types.
        Assert.Null(read.response);
        Assert.Null(read.request.battleLoginRequest);
        LoginRequest login = read.request.loginRequest;
        Assert.Equal("10000002", login.ptid);
        Assert.Equal(1, login.channel);
        Assert.Equal("{\"username\":\"10000002\"}", login.platformParams);
        Assert.Equal(2, login.source);
        Assert.True(login.isReconnect);
    }
}
