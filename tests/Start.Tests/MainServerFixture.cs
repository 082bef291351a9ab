using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// Runs the stand-in servers of stubs/ with their seed data, the main server on 127.0.0.1:18781
/// (or the port given) and the outside hosts on the next ports, for the tests of the collection
/// "main server".
/// </summary>
public class MainServerFixture : IDisposable
{
    private readonly Process server;

    public MainServerFixture() : this(18781)
    {
    }

    protected MainServerFixture(int port)
    {
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        string stub = Path.Combine(root, "stubs", "MainServer");
        server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {2} \"{1}\"", Path.Combine(stub, "bin", "Debug", "net48", "MainServer.exe"), Path.Combine(stub, "seed.json"), port)) { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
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
        server.WaitForExit();
    }
}

[CollectionDefinition("main server")]
public class MainServerCollection : ICollectionFixture<MainServerFixture>
{
}
