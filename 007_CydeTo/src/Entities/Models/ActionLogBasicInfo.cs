/*
 * Holds one logged action as a plain mutable record with the actor, two timestamps, the target
 * object, action labels and its item rows; no logic or validation runs when values are set.
 */
using System;
using System.Collections.Generic;
using MaterialLogService.Entities;

namespace Entities.Models
{
    public class ActionLogBasicInfo
    {
        public long id { get; set; }
        public int registerId { get; set; }
        public int domainId { get; set; }
        public string factoryName { get; set; }
        /// <summary>
        /// Nullable, so a missing actor can stay null, while the non-nullable int ids above read as
        /// 0 when never assigned.
        /// </summary>
        public int? actorId { get; set; }
        public string actorName { get; set; }
        public string actorComputerName { get; set; }
        public string actorIpAddress { get; set; }
        public DateTime actionTime { get; set; }
        public DateTime createTime { get; set; }
        public int? objectId { get; set; }
        public string objectName { get; set; }
        public string objectDir { get; set; }
        public string action { get; set; }
        public string actionName { get; set; }
        public string extraWords { get; set; }
        public string dataUrl { get; set; }
        public string comment { get; set; }
        public string dataType { get; set; }
        public string actionGroup { get; set; }
        /// <summary>
        /// Stays null unless assigned, so a log with no items may hold either null or an empty
        /// sequence.
        /// </summary>
        public IEnumerable<ActionItemBasicInfo> actionLogItems { get; set; }
    }
}
