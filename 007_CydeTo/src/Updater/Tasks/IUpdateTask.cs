using System.ComponentModel;
using CydeTo.Updater.Common;
using CydeTo.Updater.Conditions;
using CydeTo.Updater.Sources;

namespace CydeTo.Updater.Tasks
{
  /// <summary>
  /// Lifecycle: Prepare with a source, then Execute. Rollback reports through its bool whether it
  /// succeeded, and ExecutionStatus records the current stage.
  /// </summary>
  public interface IUpdateTask : INauFieldsHolder
  {
    string Description { get; set; }
    BooleanCondition UpdateConditions { get; set; }
    TaskExecutionStatus ExecutionStatus { get; set; }
    event ReportProgressDelegate ProgressDelegate;

    void Prepare(IUpdateSource source);
    TaskExecutionStatus Execute(bool coldRun);
    bool Rollback();
  }

  /// <summary>
  /// Members are numbered implicitly from 0, so Pending is 0 and also the default; reordering
  /// changes every later value.
  /// </summary>
  [System.Serializable]
  public enum TaskExecutionStatus
  {
    /// <summary>A task that has not been attempted yet</summary> 
    Pending,
    /// <summary>A task that has failed to prepare - the work can not be done</summary>
    FailedToPrepare,
    /// <summary>A task that was prepared and could be executed</summary>
    Prepared,
    /// <summary>A task that was executed successfully</summary>
    Successful,
    /// <summary>A task that date was possibly harmed by an attempt to apply</summary>
    Failed,
    /// <summary>Task' action warrants a restart</summary>
    RequiresAppRestart,
    /// <summary>Task' action warrants a restart with administrative privileges</summary>
    RequiresPrivilegedAppRestart
  }
}
