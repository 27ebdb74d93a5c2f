/*
 * Carries the public addresses assigned to one machine to its address-list partial; each item
 * holds the address's id beside the machine's id, the pair DeleteAssignedIpAddress takes.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmIpAddressesModel : BaseModel
    {
        public int VirtualMachineId { get; set; }

        public int NoOfPublicIpAddresses { get; set; }

        public List<VmIpAddressItem> PublicIpAddresses { get; set; }
    }

    public class VmIpAddressItem
    {
        public int IpAddressId { get; set; }

        public string IpAddress { get; set; }

        public string SubnetMask { get; set; }

        public string Gateway { get; set; }

        public int VirtualMachineId { get; set; }
    }
}
