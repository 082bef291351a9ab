/*
 * Parses a feed string into a list of update tasks.
 */
using System.Collections.Generic;
using CydeTo.Updater.Tasks;

namespace CydeTo.Updater.FeedReaders
{
  public interface IUpdateFeedReader
  {
    IList<IUpdateTask> Read(string feed);
  }
}
