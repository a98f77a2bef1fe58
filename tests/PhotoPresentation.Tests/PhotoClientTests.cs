/*
 * Tests PhotoClient against a RouterSocket bound to a random loopback port. A background task acts
 * as the server: it receives each multipart request and echoes its first frame back so the router
 * can route the reply to the client. It then appends a serialized status code and a serialized
 * payload. One test expects a 500 status with error data to surface as ErrorResponseException with
 * its code and message. The other expects a reply that comes after its request timed out not to be
 * taken as the answer to the next request.
 */
using Common;
using Common.Models;
using NetMQ;
using NetMQ.Sockets;
using PhotoPresentation.Comms;

namespace PhotoPresentation.Tests;

/// <summary>
/// PhotoClient's reading of the server's answers, against a router that answers as told.
/// </summary>
public class PhotoClientTests
{
    [Fact]
    public async Task ErrorStatusWithErrorData_GivesErrorResponseExceptionWithCode()
    {
        using var router = new RouterSocket();
        var port = router.BindRandomPort("tcp://127.0.0.1");
        var serializer = new WireSerializer();
        var answer = Task.Run(() =>
        {
            var request = router.ReceiveMultipartMessage();
            var response = new NetMQMessage();
            response.Append(request.First);
            response.Append(serializer.Serialize(500));
            response.Append(serializer.Serialize(new ErrorResponseData { ErrorCode = 500, Message = "Błąd serwera" }));
            router.SendMultipartMessage(response);
        });
        using var client = new PhotoClient(TimeSpan.FromSeconds(5), $"tcp://127.0.0.1:{port}");
        client.Connect();

        var ex = await Assert.ThrowsAsync<ErrorResponseException>(() => client.Login("ekran1", "tajne"));
        await answer;

        Assert.Equal(500, ex.ErrorCode);
        Assert.Equal("Błąd serwera", ex.ErrorDetail.Message);
    }

    [Fact]
    public async Task LateAnswerToTimedOutRequest_DoesNotAnswerTheNextOne()
    {
        using var router = new RouterSocket();
        var port = router.BindRandomPort("tcp://127.0.0.1");
        var serializer = new WireSerializer();
        var answers = Task.Run(() =>
        {
            // The logout request gets no reply until the login request arrives, so its answer
            // comes only after the client's two-second wait has ended.
            var logout = router.ReceiveMultipartMessage();
            var login = router.ReceiveMultipartMessage();
            foreach (var (request, data) in new (NetMQMessage, object)[] { (logout, new LogoutResponseData { Success = true }), (login, new Common.Auth.TokenAparatResponse { IsSuccess = true, Token = "t" }) })
            {
                var response = new NetMQMessage();
                response.Append(request.First);
                response.Append(serializer.Serialize(200));
                response.Append(serializer.Serialize(data));
                router.SendMultipartMessage(response);
            }
        });
        using var client = new PhotoClient(TimeSpan.FromSeconds(2), $"tcp://127.0.0.1:{port}");
        client.Connect();

        await Assert.ThrowsAsync<ConnectionException>(() => client.Logout("token"));
        var login = await client.Login("ekran1", "tajne");
        await answers;

        // A token of "t" shows the login got its own reply rather than the logout reply sent just
        // before it.
        Assert.Equal("t", login?.Token);
    }
}
