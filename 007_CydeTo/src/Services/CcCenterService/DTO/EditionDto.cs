/*
 * Plain edition record with soft-delete, active, default and updatable flags, a Pid key and a
 * TkProductId string; it has no behaviour.
 */
using System;

namespace CydeTo.Services.CcCenterService.DTO
{
    public class EditionDto
    {
        public Int32 Pid { get; set; }
        public string Name { get; set; }
        public DateTime CreationTime { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefault { get; set; }
        public bool CanUpdate { get; set; }
        public string TkProductId { get; set; }
    }
}
