using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Runs the main server's stand-in of stubs/ on the port the tests' mainServer setting names, with
/// its seed data, for the tests of the collection "screens"; they run alone, as the other
/// tests answer on that port themselves.
/// </summary>
public class StandInServerFixture : IDisposable
{
    private readonly Process server;

    public StandInServerFixture()
    {
        string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "MainServer"));
        string seedFile = Path.Combine(stub, "seed.json");
        server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 18771 \"{1}\"", Path.Combine(stub, "bin", "Debug", "net48", "MainServer.exe"), seedFile)) { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", 18771).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// Lets the screens' awaits and events run until done holds (at most ten seconds).
    /// </summary>
    public static void WaitFor(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
    }
}

[CollectionDefinition("screens", DisableParallelization = true)]
public class ScreensCollection : ICollectionFixture<StandInServerFixture>
{
}
