/*
 * Serializable progress callback that receives an UpdateProgressInfo with the current status.
 */
using System;

namespace CydeTo.Updater.Common
{
  [Serializable]
  public delegate void ReportProgressDelegate(UpdateProgressInfo currentStatus);
}
