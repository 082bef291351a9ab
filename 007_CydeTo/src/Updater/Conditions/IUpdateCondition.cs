/*
 * Predicate contract that decides for one update task whether this condition is met.
 */
using CydeTo.Updater.Common;
using CydeTo.Updater.Tasks;

namespace CydeTo.Updater.Conditions
{
  public interface IUpdateCondition : INauFieldsHolder
  {    
    bool IsMet(IUpdateTask task);
  }
}
