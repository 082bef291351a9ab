/*
 * Tests the OAuth client against an HttpListener on a fixed local port that plays the user centre.
 * The constructor starts the listener and a background thread that answers one request at a time
 * through Serve, and Dispose closes the listener, which ends that thread. Serve wraps each answer
 * in a JSON envelope with a code: zero with data for a right password, a known token or a role
 * deletion, and non-zero with a message otherwise. Each test builds a service aimed at that port
 * and checks what comes back.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using com.zenravan.oauth2;
using com.zenravan.oauth2.Exceptions;
using Xunit;

public class OAuthTests : IDisposable
{
    // A user centre on this machine: one account, one token.
    private readonly HttpListener listener = new HttpListener();

    /// <summary>
    /// xUnit makes a new instance for each test and runs a class's tests one after another, so the
    /// port is bound by one listener at a time and freed by Dispose before the next test.
    /// </summary>
    public OAuthTests()
    {
        listener.Prefixes.Add("http://127.0.0.1:18761/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            // GetContext throws HttpListenerException once Dispose has closed the listener, and
            // the thread returns there.
            try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
            var request = context.Request;
            // The body is parsed as form fields for every verb; for a GET it is empty. The DELETE
            // branch reads user_id and domain_id from it.
            NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
            string reply;
            if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/api/oauth/accessToken")
                reply = form["grant_type"] == "password" && form["username"] == "13800000000" && form["password"] == "secret"
                    ? "{\"code\":0,\"data\":{\"access_token\":\"t-1\",\"token_type\":\"bearer\",\"expires_in\":3600}}"
                    : "{\"code\":40001,\"message\":\"wrong password\"}";
            else if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/api/user")
                reply = request.QueryString["access_token"] == "t-1"
                    ? "{\"code\":0,\"data\":{\"user_id\":7,\"username\":\"alice\",\"phone\":\"13800000000\"}}"
                    : "{\"code\":40100,\"message\":\"invalid token\"}";
            else if (request.HttpMethod == "DELETE" && request.Url.AbsolutePath == "/api/user/role")
                reply = "{\"code\":0,\"data\":{\"user_id\":" + form["user_id"] + ",\"domain_id\":\"" + form["domain_id"] + "\"}}";
            else
                reply = "{\"code\":404,\"message\":\"no such call\"}";
            var bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            // Closing the response ends it, which lets the client's awaited request complete.
            context.Response.Close();
        }
    }

    /// <summary>
    /// Production settings repointed at the local listener; a fresh service for each call.
    /// </summary>
    private static IOAuthService Service()
    {
        var config = OAuthConfig.CCProd();
        config.baseUri = "http://127.0.0.1:18761";
        return new OAuthService(config);
    }

    public void Dispose()
    {
        listener.Close();
    }

    [Fact]
    public void PasswordGrantSignsInAndReadsTheCurrentUser()
    {
        // Result blocks until the token arrives; a fault would surface as an AggregateException.
        var token = Service().Authorization("13800000000", "secret").Result;
        Assert.Equal("t-1", token.access_token);
        var user = Service().GetUser(token.access_token).Result;
        Assert.Equal(7, user.user_id);
        Assert.Equal("alice", user.username);
    }

    [Fact]
    public void DeletingAUsersRoleGoesToTheRolePath()
    {
        var result = Service().DeleteUserRole("t-1", "7", "sales", "3").Result;
        Assert.Equal(7, result.user_id);
        Assert.Equal("3", result.domain_id);
    }

    [Fact]
    public void ReplyWithNonZeroCodeRaisesOAuthException()
    {
        // Wait wraps the failure in an AggregateException. The inner OAuthException carries the
        // code and message of the listener's wrong-password reply.
        var error = Assert.Throws<AggregateException>(() => Service().Authorization("13800000000", "wrong").Wait());
        var oauth = Assert.IsType<OAuthException>(error.InnerException);
        Assert.Equal(40001, oauth.Code);
        Assert.Equal("wrong password", oauth.Message);
    }
}
