using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// Runs the stand-in servers of stubs/ with their seed data behind a recorder: the tests' settings
/// (App.config) name the ports of the main server and of the outside hosts they call; each call made
/// there is kept as the stand-in receives it (Received) and handed on to the stand-in, which answers
/// from 127.0.0.1:18881 (or the port given) on, one port a host, but for a call that a test refuses,
/// which fails as a server's error. For the tests of the collection "main server". The stand-in ends
/// with the test host, were it to crash.
/// </summary>
public class MainServerFixture : IDisposable
{
    // The hosts in the order the stand-in serves them from its first port.
    private static readonly string[] Hosts = { "mainServer", "ucenter", "ccCenter", "profileCentre", "payGateway", "commonApi", "statsLogger", "formulaLogger", "mallApi", "opApi", "ralmerel", "colorCards", "wechat" };

    private static readonly string[] NotPassedOn = { "Host", "Connection", "Content-Length", "Expect", "Keep-Alive" };

    // The port each host's setting names (0 where the tests set none).
    private readonly int[] ports = Hosts.Select(h => ConfigurationManager.AppSettings[h] == null ? 0 : new Uri(ConfigurationManager.AppSettings[h]).Port).ToArray();
    private readonly HttpListener listener = new HttpListener();
    private readonly HttpClient passOn = new HttpClient();
    private readonly List<Request> received = new List<Request>();

    private readonly Process server;
    private readonly int standIn;

    /// <summary>
    /// The start of the path of the calls that fail with a server's error, not handed on (null: none).
    /// </summary>
    public string Refused;

    public MainServerFixture() : this(18881)
    {
    }

    /// <summary>
    /// The stand-in answers from the port standIn on, one port a host in the order of Hosts.
    /// </summary>
    protected MainServerFixture(int standIn)
    {
        this.standIn = standIn;
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        string stub = Path.Combine(root, "stubs", "MainServer");
        server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {2} \"{1}\" {3}", Path.Combine(stub, "bin", "Debug", "net48", "MainServer.exe"), Path.Combine(stub, "seed.json"), standIn, Process.GetCurrentProcess().Id)) { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", standIn).Close();
                break;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        foreach (int port in ports.Where(p => p > 0))
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (Exception) { return; }
                PassOn(context);
            }
        }) { IsBackground = true }.Start();
    }

    /// <summary>
    /// One call as the program made it: the host its setting names, the verb, path and query, the body
    /// and the Authorization header; and the stand-in's answer to it.
    /// </summary>
    public class Request
    {
        public string Host, Method, Path, Body, Authorization, Answer;

        public override string ToString() => Method + " " + Path;
    }

    /// <summary>
    /// The calls made to the host so far, in their order.
    /// </summary>
    public List<Request> Received(string host)
    {
        lock (received)
            return received.Where(r => r.Host == host).ToList();
    }

    // Awaits each step, so that no thread waits for the stand-in while the program's own calls need one.
    private async void PassOn(HttpListenerContext context)
    {
        var request = context.Request;
        var body = new MemoryStream();
        int host = Array.IndexOf(ports, request.Url.Port);
        var kept = new Request { Host = Hosts[host], Method = request.HttpMethod, Path = request.Url.PathAndQuery, Authorization = request.Headers["Authorization"] };
        try
        {
            await request.InputStream.CopyToAsync(body);
            kept.Body = Encoding.UTF8.GetString(body.ToArray());
            if (Refused != null && kept.Path.StartsWith(Refused))
                throw new HttpRequestException(Refused);
            var call = new HttpRequestMessage(new HttpMethod(request.HttpMethod), string.Format("http://127.0.0.1:{0}{1}", standIn + host, request.Url.PathAndQuery));
            if (request.HasEntityBody)
                call.Content = new ByteArrayContent(body.ToArray());
            foreach (string name in request.Headers.AllKeys.Except(NotPassedOn, StringComparer.OrdinalIgnoreCase))
            {
                if (!call.Headers.TryAddWithoutValidation(name, request.Headers[name]))
                    call.Content?.Headers.TryAddWithoutValidation(name, request.Headers[name]);
            }
            var answer = await passOn.SendAsync(call);
            var bytes = await answer.Content.ReadAsByteArrayAsync();
            kept.Answer = Encoding.UTF8.GetString(bytes);
            context.Response.StatusCode = (int)answer.StatusCode;
            context.Response.ContentType = answer.Content.Headers.ContentType?.ToString();
            foreach (var header in answer.Headers.Where(h => h.Key != "Transfer-Encoding" && h.Key != "Connection" && h.Key != "Date" && h.Key != "Server"))
                context.Response.Headers.Add(header.Key, string.Join(",", header.Value));
            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
        }
        catch (Exception)
        {
            kept.Answer = null;
        }
        lock (received)
            received.Add(kept);
        try
        {
            if (kept.Answer == null)
                context.Response.StatusCode = 502;
            context.Response.Close();
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        listener.Close();
        server.Kill();
        server.WaitForExit();
    }
}

[CollectionDefinition("main server")]
public class MainServerCollection : ICollectionFixture<MainServerFixture>
{
}
