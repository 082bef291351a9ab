using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The stand-in servers behind their recorder (MainServerFixture) on the ports of this project's
/// settings, the stand-in itself from 18900 on: the collections "screens" and "stand-ins" run on it
/// one after the other, as the other tests answer on these ports themselves.
/// </summary>
public class StandInServerFixture : MainServerFixture
{
    public StandInServerFixture() : base(18900)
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

[CollectionDefinition("stand-ins")]
public class StandInsCollection : ICollectionFixture<StandInServerFixture>
{
}
