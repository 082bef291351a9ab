/*
 * Holds one attribute change as strings for old, new and diff values; actionId is a long, the same
 * type as ActionLogBasicInfo.id.
 */
namespace MaterialLogService.Entities
{
    public class ActionItemBasicInfo
    {
        public long id { get; set; }
        public long actionId { get; set; }
        public string attributeType { get; set; }
        public string attribute { get; set; }
        public string attributeName { get; set; }
        public string oldValue { get; set; }
        public string newValue { get; set; }
        public string diffValue { get; set; }
    }
}
