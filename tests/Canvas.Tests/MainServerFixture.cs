using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

// Mono's WinForms serves one thread at a time, so the screens' tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the main server's stand-in of stubs/ on 127.0.0.1:18791 with its seed files, for the tests
/// of the collection "main server".
/// </summary>
public class MainServerFixture : IDisposable
{
    private readonly Process server;

    public MainServerFixture()
    {
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        string stub = Path.Combine(root, "stubs", "MainServer");
        var seed = new JObject();
        foreach (string file in Directory.GetFiles(stub, "seed*.json"))
            seed.Merge(JObject.Parse(File.ReadAllText(file)));
        string seedFile = Path.Combine(Path.GetTempPath(), "canvas-tests-seed.json");
        File.WriteAllText(seedFile, seed.ToString());
        server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 18791 \"{1}\"", Path.Combine(stub, "bin", "Debug", "net48", "MainServer.exe"), seedFile)) { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", 18791).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
    }

    public void Dispose()
    {
        server.Kill();
    }
}

[CollectionDefinition("main server")]
public class MainServerCollection : ICollectionFixture<MainServerFixture>
{
}
