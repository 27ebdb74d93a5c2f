using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmModel : BaseModel
    {
        public int VirtualMachineId { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        /// <summary>HTML, written raw: the machine's name is encoded inside it.</summary>
        public string DisplayVmName { get; set; }

        /// <summary>HTML, written raw: the power state's name is encoded inside it.</summary>
        public string VmStatusBadge { get; set; }

        public string ProviderName { get; set; }

        public bool OnPremises { get; set; }

        public bool IsIaasMachine { get; set; }

        public string OsAdminName { get; set; }

        public string OsAdminPassword { get; set; }

        public string ConfirmPassword { get; set; }

        public int OsTemplateId { get; set; }

        public string OsTemplate { get; set; }

        public int CResourceId { get; set; }

        [Range(1, 64)]
        public int CpuCores { get; set; }

        [Range(1, int.MaxValue)]
        public int RamSize { get; set; }

        [Range(1, int.MaxValue)]
        public int HardDriveSize { get; set; }

        public bool IsDynamicMemoryEnabled { get; set; }

        public int StartUpRam { get; set; }

        public int MinimumRam { get; set; }

        /// <summary>The machine's screen as a base64 PNG.</summary>
        public string Thumbnail { get; set; }
    }
}
