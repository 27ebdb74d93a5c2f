namespace BRARENEX.Web.Models.Virtualization
{
    public class VmWebConsoleModel
    {
        /// <summary>host:port of the web console's gateway.</summary>
        public string ProxyServerUrl { get; set; }

        public string HyperVHostName { get; set; }

        public string VMGuid { get; set; }
    }
}
