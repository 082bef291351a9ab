using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Runs the main server's stand-in of stubs/ on the port the tests' mainServer setting names, with
/// its seed data, for the tests of the collection "screens"; they run alone, as the other
/// tests answer on that port themselves.
/// </summary>
public class StandInServerFixture : MainServerFixture
{
    public StandInServerFixture() : base(18771)
    {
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
}

[CollectionDefinition("screens", DisableParallelization = true)]
public class ScreensCollection : ICollectionFixture<StandInServerFixture>
{
}
