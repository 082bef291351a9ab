namespace CydeTo.MaterialLogService.Entities
{
    /// <summary>
    /// The group a log entry belongs to, sent as its description. Its members are not in the tree:
    /// no caller names one.
    /// </summary>
    public enum ActionGroupEnum
    {
    }
}
