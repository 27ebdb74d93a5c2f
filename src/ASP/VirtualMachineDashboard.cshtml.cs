/*
 * Renders the dashboard page for one virtual machine from a VmModel plus ViewBag and ViewData
 * values, writing the HTML, inline CSS and script to the response in one pass through Execute. A
 * header panel shows status, sizing and IP details with power-action links, a second panel shows a
 * thumbnail only for the "hyperv" provider, and a vertical tab strip below holds panes addressed
 * by vm controller URLs. Two hidden forms hold the change-password and take-snapshot inputs; the
 * closing script copies them into Bootstrap popovers and posts their values with jQuery AJAX.
 * Which links, tabs and rows appear depends on the provider name, OnPremises, IsIaasMachine,
 * SessionObjects.IsClient and the internalNetworkEnabled entry.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Controllers;
    using BRARENEX.Web.Models.Shared;
    
    /// <summary>
    /// _Page_Views_Vm_VirtualMachineDashboard_cshtml
    /// </summary>
    public class _Page_Views_Vm_VirtualMachineDashboard_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Virtualization.VmModel>
    {
        public _Page_Views_Vm_VirtualMachineDashboard_cshtml()
        {
        }
        /// <summary>
        /// Exposes the request's application object as global_asax through an explicit cast, so
        /// reading this property throws InvalidCastException if the running application is of
        /// another type; nothing in Execute reads it.
        /// </summary>
        protected global_asax ApplicationInstance => (global_asax)this.Context.ApplicationInstance;
        /// <summary>
        /// Emits the page top to bottom: each WriteLiteral appends fixed markup and each Write
        /// appends a value with HTML encoding unless it is wrapped in Html.Raw, so the order of
        /// calls is exactly the order of the resulting HTML and moving a call moves its output.
        /// Title, BredCrums and the two password properties are changed on the model during
        /// rendering, so anything reading the model afterwards sees those changes.
        /// </summary>
        public override void Execute()
        {
            
            #line 7 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
// Overwrites the model's Title with the Localizer.T result for the "vm-dashboard"/"VmDashboard"
// key before any markup is written, so any title set earlier on the model does not survive.
Model.Title = Localizer.T(Html, "vm-dashboard", "VmDashboard");

            
            #line default
            #line hidden

            #line 8 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
  
    // Builds the three breadcrumb entries in order; the first and last are plain Localizer.T
    // results, while the middle one is anchor markup whose href comes from Url.Action for the
    // index action of the vm controller. Because it is built by string concatenation rather than
    // through Write, neither the URL nor the Localizer.T result inside it is HTML-encoded here.
    Model.BredCrums = new List<string>
        {
        Localizer.T(Html, "vm-dashboard","Provisioning"),

        "<a href=\"" + @Url.Action("index", "vm") + "\" class=\"right-pan font\">" + @Localizer.T(Html, "vm-dashboard","VirtualMachines") + "</a>",
        Localizer.T(Html, "vm-dashboard","Dashboard")
        };

            
            #line default
            #line hidden

            #line 15 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
      
    // Sets a flag in ViewBag, which the layout and any child views of the same request share with
    // this page.
    ViewBag.HideIbox = true;
    // The explicit string cast yields null when ProviderName is absent and throws at run time if
    // the entry holds a non-string value. This ViewBag value drives the top row layout, while the
    // tab list further down tests Model.ProviderName instead, so the two sources must agree for
    // the thumbnail panel and the VLAN tab to appear together.
    var selectedProvider = (string)ViewBag.ProviderName;

    // Splits the 12-column Bootstrap row: for "hyperv" the details panel gets 7 columns and the
    // thumbnail panel below gets the remaining 5 (7 + 5 = 12); for any other value, null included,
    // the details panel takes all 12 and no thumbnail panel is written. The comparison is
    // case-sensitive, so "HyperV" falls into the 12-column case.
    var col = selectedProvider == "hyperv" ? 7 : 12;
    // Example: a col of 7 gives "col-lg-7", which becomes the class attribute of the details
    // panel.
    var classVar = "col-lg-" + col;

    // Assigning the dynamic ViewBag values to string locals converts them at run time; these
    // locals are only tested for emptiness further down, while the markup writes the ViewBag
    // values again directly.
    string pubip = ViewBag.PublicIPAddress;
    string privip = ViewBag.PrivateIPAddress;


#line default
#line hidden


WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n    <div");

// Writes class="col-lg-7" or class="col-lg-12"; classVar is passed with the literal flag false, so
// it is HTML-encoded inside the attribute instead of being copied verbatim.
WriteAttribute("class", Tuple.Create(" class=\"", 763), Tuple.Create("\"", 780)
, Tuple.Create(Tuple.Create("", 771), Tuple.Create<System.Object, System.Int32>(classVar
, 771), false)
);

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"ibox-title\"");

WriteLiteral(">\r\n");

            
            #line 37 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
 // The administrator name and change-password link are written only when IsIaasMachine is false;
 // otherwise the page has no #changepasswordpopover element, and the popover binding in the
 // closing script then matches nothing.
 if (!Model.IsIaasMachine)
            {

#line default
#line hidden

WriteLiteral("                <small");

WriteLiteral(" style=\"margin-top: 0px; margin-bottom: 60px;\"");

WriteLiteral(" >\r\n                    <span");

WriteLiteral(" class=\"pull-right \"");

WriteLiteral(">");

            
            #line 39 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                           // OsAdminName goes through Write, so it is
                                                           // HTML-encoded.
                                                           Write(Model.OsAdminName);

            
            #line default
            #line hidden

WriteLiteral(" [<a");

WriteLiteral(" data-placement=\"top\"");

WriteLiteral(" style=\"color: #337ab7;\"");

WriteLiteral(" class=\"text-info right-pan popover2\"");

WriteLiteral(" id=\"changepasswordpopover\"");

// The anchor id links it to the popover bound in the closing script, and OpenPopover shows that
// popover, so the id and the function name must stay in step with the script.
WriteLiteral(" onclick=\" OpenPopover() \"");

WriteLiteral(" data-toggle=\"popover\"");

WriteLiteral(" data-container=\"body\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" data-html=\"true\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">");

            
            #line 39 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                                                                                                                                                                                                                                Write(Localizer.T(Html, "vm-dashboard", "ChangePassword"));

            
            #line default
            #line hidden

WriteLiteral("</a>]</span> \r\n                </small>\r\n");

            
            #line 41 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
            }

#line default
#line hidden

WriteLiteral("            <h2");

WriteLiteral(" class=\"font-bold no-margins\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 44 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
           // DisplayVmName is wrapped in Html.Raw, so unlike the surrounding values it is written
           // verbatim with no HTML encoding, and any tags in it become part of the heading.
           Write(Html.Raw(Model.DisplayVmName));

            
            #line default
            #line hidden

WriteLiteral(" \r\n            </h2>  \r\n            <span");

WriteLiteral(" id=\"\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"#\"");

// Produces onclick="VirtualMachine.StartVm('id');" with the two fixed pieces written literally and
// VirtualMachineId HTML-encoded between them; for an id of 42 the attribute reads
// VirtualMachine.StartVm('42');. The Pause, Shutdown and Reboot links repeat this shape with their
// own function names.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1526), Tuple.Create("\"", 1586)
, Tuple.Create(Tuple.Create("", 1536), Tuple.Create("VirtualMachine.StartVm(\'", 1536), true)
            
            #line 46 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
, Tuple.Create(Tuple.Create("", 1560), Tuple.Create<System.Object, System.Int32>(Model.VirtualMachineId
, 1560), false)
, Tuple.Create(Tuple.Create("", 1583), Tuple.Create("\');", 1583), true)
);

WriteLiteral(">");

            
            #line 46 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                Write(Localizer.T(Html, "list-vm", "Start"));

            
            #line default
            #line hidden

WriteLiteral("</a> |");

            
            #line 47 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
              
                // The Pause link exists only for on-premises machines. Its separator sits inside
                // the anchor (" |</a>"), whereas the Start link's separator follows its closing
                // tag, so leaving Pause out also drops its separator and leaves a single bar
                // between Start and Shutdown.
                if (Model.OnPremises)
                {

#line default
#line hidden

WriteLiteral("<a");

WriteLiteral(" href=\"#\"");

// Same onclick shape as Start, calling PauseVm with the encoded id; this one has no trailing
// semicolon, which a single JavaScript statement does not need.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1655), Tuple.Create("\"", 1714)
, Tuple.Create(Tuple.Create("", 1665), Tuple.Create("VirtualMachine.PauseVm(\'", 1665), true)
            
            #line 49 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
, Tuple.Create(Tuple.Create("", 1689), Tuple.Create<System.Object, System.Int32>(Model.VirtualMachineId
, 1689), false)
, Tuple.Create(Tuple.Create("", 1712), Tuple.Create("\')", 1712), true)
);

WriteLiteral("> ");

            
            #line 49 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                            Write(Localizer.T(Html, "list-vm", "Pause"));

            
            #line default
            #line hidden

WriteLiteral(" |</a>");

            
            #line 50 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                }

#line default
#line hidden

WriteLiteral(" <a");

WriteLiteral(" href=\"#\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1763), Tuple.Create("\"", 1826)
, Tuple.Create(Tuple.Create("", 1773), Tuple.Create("VirtualMachine.ShutdownVm(\'", 1773), true)
            
            #line 51 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
, Tuple.Create(Tuple.Create("", 1800), Tuple.Create<System.Object, System.Int32>(Model.VirtualMachineId
, 1800), false)
, Tuple.Create(Tuple.Create("", 1823), Tuple.Create("\');", 1823), true)
);

WriteLiteral(">");

            
            #line 51 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                    Write(Localizer.T(Html, "list-vm", "Shutdown"));

            
            #line default
            #line hidden

WriteLiteral("</a> | <a");

WriteLiteral(" href=\"#\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1876), Tuple.Create("\"", 1937)
, Tuple.Create(Tuple.Create("", 1886), Tuple.Create("VirtualMachine.RebootVm(\'", 1886), true)
            
            #line 52 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
, Tuple.Create(Tuple.Create("", 1911), Tuple.Create<System.Object, System.Int32>(Model.VirtualMachineId
, 1911), false)
, Tuple.Create(Tuple.Create("", 1934), Tuple.Create("\');", 1934), true)
);

WriteLiteral(">");

            
            #line 52 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                               Write(Localizer.T(Html, "list-vm", "Reboot"));

            
            #line default
            #line hidden

WriteLiteral("</a> | <a");

WriteLiteral(" data-placement=\"top\"");

WriteLiteral("  class=\"popover2\"");

// This id and the OpenSnapShotPopover handler match the quicklinskSnapshotpopover binding in the
// closing script. The link is written for every provider, unlike the SnapShots tab below.
WriteLiteral(" id=\"quicklinskSnapshotpopover\"");

WriteLiteral(" onclick=\" OpenSnapShotPopover() \"");

WriteLiteral(" data-toggle=\"popover\"");

WriteLiteral(" data-container=\"body\"");

WriteLiteral("  data-html=\"true\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">");

            
            #line 52 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                                                   Write(Localizer.T(Html, "SnapShot-manager", "TakeSnapShot"));

            
            #line default
            #line hidden

WriteLiteral("</a>\r\n                 \r\n            </span>\r\n</div>\r\n        <div");

WriteLiteral(" class=\"ibox float-e-margins\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"ibox-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row Mailbox-User-Detail-Height\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"col-sm-5\"");

WriteLiteral(">\r\n                        <div>\r\n                            <small>\r\n                                <" +
"strong>");

            
            #line 71 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                   Write(Localizer.T(Html, "vm-dashboard", "Status"));

            
            #line default
            #line hidden

WriteLiteral(":</strong> ");

            
            #line 71 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                 // VmStatusBadge is written through Html.Raw, so the
                                                                                 // model supplies the badge as finished markup and it
                                                                                 // is not encoded.
                                                                                 Write(Html.Raw(Model.VmStatusBadge));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                <br />\r\n");

            
            #line 73 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                 // The owner row is skipped when SessionObjects.IsClient is true,
                                 // so only non-client sessions see the owner name.
                                 if (!SessionObjects.IsClient) {

#line default
#line hidden

WriteLiteral("                                    <strong>");

            
            #line 74 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                       Write(Localizer.T(Html, "vm-dashboard", "OwnerName"));

            
            #line default
            #line hidden

WriteLiteral(":</strong> ");

            
            #line 74 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                    Write(Model.OwnerName);

            
            #line default
            #line hidden

WriteLiteral("                                    <br />\r\n");

            
            #line 76 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                  }

#line default
#line hidden

WriteLiteral("                                <strong>");

            
            #line 77 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                   Write(Localizer.T(Html, "vm-dashboard", "CPUCores"));

            
            #line default
            #line hidden

WriteLiteral(":</strong> ");

            
            #line 77 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                Write(Model.CpuCores);

            
            #line default
            #line hidden

WriteLiteral("\r\n                                <br />\r\n                                <strong>");

            
            #line 79 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                   Write(Localizer.T(Html, "vm-dashboard", "RAMSize"));

            
            #line default
            #line hidden

WriteLiteral(":</strong> ");

            
            #line 79 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                               // CpuCores, RamSize and HardDriveSize are written as
                                                                               // they are, followed by the Localizer.T results for
                                                                               // the "MB" and "GB" keys; no conversion happens
                                                                               // here, so each value must already be in the unit
                                                                               // that its label names.
                                                                               Write(Model.RamSize);

            
            #line default
            #line hidden

WriteLiteral(" ");

            
            #line 79 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                     Write(Localizer.T(Html, "vm-dashboard", "MB"));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                <br />\r\n                                <strong>");

            
            #line 81 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                   Write(Localizer.T(Html, "vm-dashboard", "VHDSize"));

            
            #line default
            #line hidden

WriteLiteral(":</strong> ");

            
            #line 81 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                 Write(Model.HardDriveSize);

            
            #line default
            #line hidden

WriteLiteral("  ");

            
            #line 81 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                   Write(Localizer.T(Html, "vm-dashboard", "GB"));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                <br />\r\n                            </small>\r\n           " +
"             </div>\r\n                    </div>\r\n                    <div");

// The label column (col-sm-3) and the value column (col-sm-4) are separate divs lined up only by
// line breaks: each label and each value is followed by two br tags, so every row added to one
// column needs a matching row in the other.
WriteLiteral(" class=\"col-sm-3\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"m-t-md\"");

WriteLiteral(" style=\"margin-top: 21px;\"");

WriteLiteral(" >\r\n                            <small>\r\n                                <strong");

WriteLiteral(" class=\"pull-right\"");

WriteLiteral(">");

            
            #line 88 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                             Write(Localizer.T(Html, "vm-dashboard", "PublicIPAddress"));

            
            #line default
            #line hidden

WriteLiteral(": </strong>\r\n                                <br /><br />\r\n");

            
            #line 90 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                 // Html.Encode turns the ViewData entry into a string, and
                                 // ToLowerInvariant makes the test case-insensitive: a boolean
                                 // true becomes "True" and then "true", the string "TRUE" also
                                 // passes, and any other value hides the private IP label. The
                                 // same test is repeated for the private IP value and for the
                                 // private IP tab, so all three follow one flag.
                                 if (Html.Encode(ViewData["internalNetworkEnabled"]).ToLowerInvariant() == "true")
                                {

#line default
#line hidden

WriteLiteral("                                    <strong");

WriteLiteral(" class=\"pull-right\"");

WriteLiteral(">");

            
            #line 92 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                   Write(Localizer.T(Html, "vm-dashboard", "PrivateIPAddress"));

            
            #line default
            #line hidden

WriteLiteral(": </strong>\r\n");

WriteLiteral("                                    <br />\r\n");

WriteLiteral("                                    <br />\r\n");

            
            #line 96 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                }

#line default
#line hidden

WriteLiteral("                            </small>\r\n                        </div>\r\n                    </" +
"div>\r\n                    <div");

WriteLiteral(" class=\"col-sm-4\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"m-t-md\"");

WriteLiteral(" >\r\n                            <small>\r\n");

            
            #line 101 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                 // Both a null and an empty public IP take the else branch and
                                 // show the NoIPassigned result; each branch ends with two line
                                 // breaks, keeping this column aligned with the label column.
                                 if(!string.IsNullOrEmpty(pubip)) {

#line default
#line hidden

WriteLiteral("                                    <span >");

            
            #line 102 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                        // Writes ViewBag.PublicIPAddress rather than pubip;
                                                        // both hold the same value, and Write HTML-encodes
                                                        // it.
                                                        Write(ViewBag.PublicIPAddress);

            
            #line default
            #line hidden

WriteLiteral(" </span>");

WriteLiteral("<a");

WriteLiteral(" href=\"#\"");

// SwitchToTab clicks the anchor with id PublicIPAddressesId, which the tab list writes only for
// on-premises machines; when that anchor is absent the jQuery click matches nothing and this link
// does nothing.
WriteLiteral(" onclick=\"SwitchToTab(\'PublicIPAddressesId\');\"");

WriteLiteral(">&nbsp;&nbsp;");

            
            #line 102 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                                   Write(Localizer.T(Html, "vm-dashboard", "ClickToChange"));

            
            #line default
            #line hidden

WriteLiteral("</a>\r\n");

WriteLiteral("                                    <br/>");

WriteLiteral("<br/>\r\n");

            
            #line 104 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                }
                                else
                                { 

#line default
#line hidden

WriteLiteral("                                    <span >\r\n");

WriteLiteral("                                        ");

            
            #line 107 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                   Write(Localizer.T(Html, "vm-dashboard", "NoIPassigned"));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");

WriteLiteral("                                    <br/>\r\n");

WriteLiteral("                                    <br/>\r\n");

            
            #line 110 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                }

#line default
#line hidden

WriteLiteral("                                \r\n");

            
            #line 112 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                 // The private IP value sits inside the same flag test as its
                                 // label, so label and value appear or disappear together and the
                                 // two columns keep equal row counts.
                                 if (Html.Encode(ViewData["internalNetworkEnabled"]).ToLowerInvariant() == "true") 
                                 {
                                     if(!string.IsNullOrEmpty(privip)) {

#line default
#line hidden

WriteLiteral("                                         <span>");

            
            #line 115 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                         Write(ViewBag.PrivateIPAddress);

            
            #line default
            #line hidden

WriteLiteral("</span>");

WriteLiteral("<a");

WriteLiteral(" href=\"#\"");

// The PrivateIPAddressesId anchor exists only when the machine is on-premises and the
// internalNetworkEnabled test passes, so this link needs both conditions to switch tabs.
WriteLiteral(" onclick=\"SwitchToTab(\'PrivateIPAddressesId\');\"");

WriteLiteral(">&nbsp;&nbsp;");

            
            #line 115 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                                           Write(Localizer.T(Html, "vm-dashboard", "ClickToChange"));

            
            #line default
            #line hidden

WriteLiteral("</a>\r\n");

WriteLiteral("                                        <br />\r\n");

WriteLiteral("                                        <br />\r\n");

            
            #line 117 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                    }
                                    else
                                    { 

#line default
#line hidden

WriteLiteral("                                        <span>\r\n");

WriteLiteral("                                         ");

            
            #line 120 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                    Write(Localizer.T(Html, "vm-dashboard", "NoIPassigned"));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                        </span>\r\n");

WriteLiteral("                                        <br/>\r\n");

WriteLiteral("                                        <br/>\r\n");

            
            #line 123 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                    }
                                 }

#line default
#line hidden

WriteLiteral("                            </small>\r\n                        </div>\r\n                    </" +
"div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </d" +
"iv>\r\n");

            
            #line 132 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
     // The thumbnail panel is written only for "hyperv" and fills the col-lg-5 left over by the
     // 7-column details panel.
     if (selectedProvider == "hyperv") {

#line default
#line hidden

WriteLiteral("        <div");

WriteLiteral(" class=\"col-lg-5\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"ibox-title Mailbox-ibox-header-Detail-Height\"");

WriteLiteral(">\r\n                <h2>\r\n");

WriteLiteral("                    ");

            
            #line 135 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
               Write(Localizer.T(Html, "vm-dashboard", "Thumbnail"));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    <p");

WriteLiteral(" class=\"pull-right\"");

WriteLiteral("><a");

WriteLiteral(" href=\"#\"");

// The refresh icon calls LoadThumbnail, which replaces the contents of the #thumbnail row below.
WriteLiteral(" onclick=\"LoadThumbnail();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-refresh refresh\"");

WriteLiteral("> </i></a></p>\r\n                </h2>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"ibox float-e-margins\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"ibox-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row Mailbox-User-Detail-Height\"");

// LoadThumbnail refills the element with this id, so the id must stay unique on the page.
WriteLiteral(" id=\"thumbnail\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                            <div>\r\n                                <img");

// Builds a data URI: the prefix is written literally and Model.Thumbnail is HTML-encoded after it,
// so the model must already hold the PNG bytes as base64 text.
WriteAttribute("src", Tuple.Create(" src=\"", 7163), Tuple.Create("\"", 7207)
, Tuple.Create(Tuple.Create("", 7169), Tuple.Create("data:image/png;base64,", 7169), true)
            
            #line 142 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
, Tuple.Create(Tuple.Create("", 7191), Tuple.Create<System.Object, System.Int32>(Model.Thumbnail
, 7191), false)
);

WriteLiteral(" style=\"width:100%; height:150px\"");

WriteLiteral(" alt=\"thumbnail not found\"");

WriteLiteral(" class=\"img-thumbnail img-responsive\"");

WriteLiteral(">\r\n                            </div>\r\n                        </div>\r\n              " +
"      </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n");

            
            #line 150 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
    }

#line default
#line hidden

WriteLiteral("   \r\n</div>\r\n\r\n\r\n<div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"col-lg-12\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"ibox float-e-margins\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"ibox-title\"");

WriteLiteral(">\r\n                <h2>");

            
            #line 159 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
               Write(Localizer.T(Html, "vm-dashboard", "VirtualMachineDetails"));

            
            #line default
            #line hidden

WriteLiteral("</h2>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"ibox-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row \"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"col-lg-12\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"tabs-container left-vertical-tab-dashboard tabs-async\"");

WriteLiteral(">\r\n\r\n                                <div");

WriteLiteral(" class=\"tabs-left\"");

WriteLiteral(">\r\n                                    <ul");

WriteLiteral(" class=\"nav nav-tabs\"");

WriteLiteral(">\r\n                                        <li");

// The General Properties tab starts active, matching the pane marked "tab-pane active" further
// down; the other tab links start inactive.
WriteLiteral(" class=\"active\"");

WriteLiteral("><a");

WriteLiteral(" data-toggle=\"tab\"");

WriteLiteral(" href=\"#GeneralProperties\"");

WriteLiteral(" aria-expanded=\"true\"");

WriteLiteral(">");

            
            #line 166 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                            Write(Localizer.T(Html, "vm-dashboard", "GeneralProperties"));

            
            #line default
            #line hidden

WriteLiteral("</a></li>\r\n                                       \r\n");

            
            #line 168 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                         // The VLANs tab link is written only for "hyperv", tested
                                         // on Model.ProviderName rather than on the ViewBag value
                                         // used for the top row.
                                         if (Model.ProviderName == "hyperv")
                                        {

#line default
#line hidden

WriteLiteral("                                            <li");

WriteLiteral(" class=\"\"");

WriteLiteral("><a");

WriteLiteral(" data-toggle=\"tab\"");

WriteLiteral(" href=\"#Vlans\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">");

            
            #line 170 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                Write(Localizer.T(Html, "vm-dashboard", "VLANs"));

            
            #line default
            #line hidden

WriteLiteral("</a></li>\r\n");

            
            #line 171 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                        }

#line default
#line hidden

WriteLiteral("                                       ");

            
            #line 172 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                         // The SnapShots tab link is written for every provider
                                         // name except "azure", null included.
                                         if (Model.ProviderName != "azure")
                                        {

#line default
#line hidden

WriteLiteral("                                         <li");

WriteLiteral(" class=\"\"");

WriteLiteral("><a");

WriteLiteral(" data-toggle=\"tab\"");

WriteLiteral(" href=\"#SnapShots\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">");

            
            #line 174 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                            Write(Localizer.T(Html, "vm-dashboard", "SnapShots"));

            
            #line default
            #line hidden

WriteLiteral("</a></li>\r\n");

            
            #line 175 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                        }

#line default
#line hidden

WriteLiteral("                                      ");

            
            #line 176 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                         // The public IP tab link appears only for on-premises
                                         // machines, and the private IP link is nested inside so
                                         // it also needs the internalNetworkEnabled test. Their
                                         // ids, PublicIPAddressesId and PrivateIPAddressesId, are
                                         // the targets of SwitchToTab.
                                         if (Model.OnPremises)
                                        {

#line default
#line hidden

WriteLiteral("                                        <li");

WriteLiteral(" class=\"\"");

WriteLiteral("><a");

WriteLiteral(" data-toggle=\"tab\"");

WriteLiteral(" id=\"PublicIPAddressesId\"");

WriteLiteral(" href=\"#PublicIPAddresses\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">");

            
            #line 178 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                                Write(Localizer.T(Html, "vm-dashboard", "PublicIPAddresses"));

            
            #line default
            #line hidden

WriteLiteral("</a></li>\r\n");

            
            #line 179 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                            if (Html.Encode(ViewData["internalNetworkEnabled"]).ToLowerInvariant() == "true")
                                            {

#line default
#line hidden

WriteLiteral("                                        <li");

WriteLiteral(" class=\"\"");

WriteLiteral("><a");

WriteLiteral(" data-toggle=\"tab\"");

WriteLiteral(" id=\"PrivateIPAddressesId\"");

WriteLiteral(" href=\"#PrivateIPAddresses\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">");

            
            #line 181 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                                                                Write(Localizer.T(Html, "vm-dashboard", "PrivateIPAddresses"));

            
            #line default
            #line hidden

WriteLiteral("</a></li>\r\n");

            
            #line 182 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                            }
                                        }

#line default
#line hidden

WriteLiteral("                                        \r\n                                    </ul>\r\n\r\n   " +
"                                 <div");

WriteLiteral(" id=\"Contents\"");

WriteLiteral(" class=\"tab-content\"");

WriteLiteral(">\r\n                                        <div");

// Every pane below is written whatever tab links were written above; a pane whose link is absent
// stays in the page but cannot be selected from the tab strip.
WriteLiteral(" id=\"GeneralProperties\"");

WriteLiteral(" class=\"tab-pane active\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" id=\"genralasyndiv\"");

WriteLiteral(" class=\"panel-body dashboard-widget\"");

WriteLiteral(" data-url=\"");

            
            #line 188 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
// The general pane carries its URL in data-url and is also filled now, unlike the other panes.
Write(Url.Action("VmGeneralProperties", "vm", new { id = Model.VirtualMachineId}));

            
            #line default
            #line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n");

            
            #line 189 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                // Html.RenderAction runs the VmGeneralProperties
                                                // child action with the machine id and writes its
                                                // output straight into the response at this point,
                                                // between the pane's opening and closing tags.
                                                Html.RenderAction("VmGeneralProperties", "vm", new { id = Model.VirtualMachineId});

            
            #line default
            #line hidden

WriteLiteral("\r\n                                            </div>\r\n                                        <" +
"/div>\r\n                                        <div");

WriteLiteral(" id=\"Vlans\"");

WriteLiteral(" class=\"tab-pane\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"panel-body dashboard-widget\"");

WriteLiteral(" data-url=\"");

            
            #line 192 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
// The VLAN, snapshot and IP panes get only a data-url built by Url.Action with the machine id;
// nothing is rendered inside them here, so they are empty in the initial HTML.
Write(Url.Action("EditVlans", "vm", new { id = Model.VirtualMachineId}));

            
            #line default
            #line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n                                            </div>\r\n                                        " +
"</div>\r\n                                        <div");

WriteLiteral(" id=\"SnapShots\"");

WriteLiteral(" class=\"tab-pane\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"panel-body dashboard-widget\"");

WriteLiteral(" data-url=\"");

            
            #line 194 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
Write(Url.Action("SnapShotWidget", "vm", new { id = Model.VirtualMachineId}));

            
            #line default
            #line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n                                            </div>\r\n                                        " +
"</div>\r\n                                        <div");

WriteLiteral(" id=\"PublicIPAddresses\"");

WriteLiteral(" class=\"tab-pane\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"panel-body dashboard-widget\"");

WriteLiteral(" data-url=\"");

            
            #line 196 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
Write(Url.Action("GetAllPublicIpAddresses", "vm", new { id = Model.VirtualMachineId}));

            
            #line default
            #line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n                                            </div>\r\n                                        " +
"</div>\r\n                                        <div");

WriteLiteral(" id=\"PrivateIPAddresses\"");

WriteLiteral(" class=\"tab-pane\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"panel-body dashboard-widget\"");

WriteLiteral(" data-url=\"");

            
            #line 198 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
Write(Url.Action("GetAllPrivateIPAddresses", "vm", new { id = Model.VirtualMachineId}));

            
            #line default
            #line hidden

WriteLiteral("\"");

WriteLiteral(@">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                        </div>
                    </div>
                </div>
            </div>
        </div>
    </div>
</div>
<div");

// Hidden source for the change-password popover; the hide class keeps it invisible, and the
// popover content function copies its inner HTML, so once the popover opens every input exists
// twice, which is why the script scopes its selectors to .popover-content.
WriteLiteral(" id=\"mypopovercontent\"");

WriteLiteral(" class=\" hide \"");

WriteLiteral(">\r\n\r\n    <form");

WriteLiteral(" class=\"form-horizontal popover-form-label popover2\"");

WriteLiteral(" role=\"form\"");

WriteLiteral(" id=\"websiteDashboardIPs\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 216 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
   // changepassword reads this hidden VirtualMachineId value from the popover copy as vmId.
   Write(Html.HiddenFor(m => m.VirtualMachineId));

            
            #line default
            #line hidden

WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 217 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
   // OwnerId is carried as a hidden field; the script on this page does not read it.
   Write(Html.HiddenFor(model=>model.OwnerId));  

            
            #line default
            #line hidden

WriteLiteral("\r\n");

            
            #line 218 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                              // Blanks both password properties on the model after the hidden
                              // fields are written; the two password inputs below use a literal
                              // empty value, so no password from the model reaches the markup.
                              Model.ConfirmPassword = Model.OsAdminPassword = ""; 

#line default
#line hidden

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 220 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                             Write(Localizer.T(Html, "vm-dashboard", "Password"));

            
            #line default
            #line hidden

WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"password\"");

// The names OsAdminPassword and ConfirmPassword match the keys in the request body that
// changepassword builds by hand, and the ids are what its selectors look up.
WriteLiteral(" name=\"OsAdminPassword\"");

WriteLiteral(" id=\"OsAdminPassword\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 225 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                             Write(Localizer.T(Html, "vm-dashboard", "Confirm"));

            
            #line default
            #line hidden

WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"ConfirmPassword\"");

WriteLiteral(" id=\"ConfirmPassword\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right \"");

// changepassword receives the button but finds its inputs through .popover-content selectors, not
// through the sender.
WriteLiteral(" onclick=\"changepassword(this);\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i> &nbsp;");

            
            #line 230 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                     Write(Localizer.T(Html, "vm-dashboard", "Save"));

            
            #line default
            #line hidden

WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </form>\r\n</div>\r\n\r\n<div");

// Same pattern for the snapshot popover: a hidden copy source with its own VirtualMachineId field,
// which AddSnapShotQuickLink reads from the popover copy along with SnapShotName.
WriteLiteral(" id=\"quicklinskSnapshotcontent\"");

WriteLiteral(" class=\" hide \"");

WriteLiteral(">\r\n\r\n    <form");

WriteLiteral(" class=\"form-horizontal popover-form-label popover2\"");

WriteLiteral(" role=\"form\"");

WriteLiteral(" id=\"websiteDashboardIPs\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 239 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
   Write(Html.HiddenFor(m => m.VirtualMachineId));

            
            #line default
            #line hidden

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 241 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                             Write(Localizer.T(Html, "SnapShot-manager", "SnapShotName"));

            
            #line default
            #line hidden

WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"SnapShotName\"");

WriteLiteral(" id=\"SnapShotName\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right \"");

// AddSnapShotQuickLink does not use the sender; like changepassword, it reads the inputs from
// .popover-content.
WriteLiteral(" onclick=\"AddSnapShotQuickLink(this);\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i> &nbsp;");

            
            #line 248 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                                                                                                   Write(Localizer.T(Html, "vm-dashboard", "Save"));

            
            #line default
            #line hidden

WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </form>\r\n</div>\r\n\r\n\r\n");

WriteLiteral("<style");

WriteLiteral(" type=\"text/css\"");

// Gives every popover except clockpicker ones a 400px minimum width, then binds the
// change-password popover, whose content function copies the hidden form each time it opens.
// changepassword stops with an error alert when the new password is empty or the confirmation
// differs, then POSTs to vm/ChangePassword a form-encoded body with virtualMachineId and both
// URI-encoded password fields; as the two were just checked equal, newPassword is sent for both.
// IsSuccess false shows ErrorDesc as status 0; any other reply closes the popover and shows
// ErrorDesc as status 1; a transport error shows statusText.
WriteLiteral(">\r\n    .popover:not(.clockpicker-popover) {\r\n        -moz-min-width: 400px;\r\n        -" +
"ms-min-width: 400px;\r\n        -o-min-width: 400px;\r\n        -webkit-min-widt" +
"h: 400px;\r\n        min-width: 400px;\r\n    }\r\n</style>\r\n<script>\r\n\r\n    $(\'#" +
"changepasswordpopover\').popover({\r\n        html: true,\r\n        title: \'Chang" +
"e Password<a class=\"close\" href=\"#\");\">&times;</a>\',\r\n        content: func" +
"tion () {\r\n            return $(\'#mypopovercontent\').html();\r\n        }\r\n " +
"   });\r\n\r\n    $(document).click(function (e) {\r\n        if (typeof $(e.tar" +
"get).data(\'original-title\') == \'undefined\' && !$(e.target).parents().is(\'.pop" +
"over.in\')\r\n            && $(e.target).closest(\'div.swal2-modal\').length == 0" +
" || $(e.target).is(\'.close\')) {\r\n            $(\'#changepasswordpopover\').popo" +
"ver(\'hide\');\r\n        }\r\n    });\r\n\r\n    function ShowPopOver() {\r\n        $(" +
"\'#changepasswordpopover\').popover({\r\n            html: true,\r\n            tit" +
"le: \'Select IP Address<a class=\"close\" href=\"#\");\">&times;</a>\',\r\n\r\n      " +
"      content: function () {\r\n                return $(\'#mypopovercontent\').ht" +
"ml();\r\n            }\r\n        }).addClass(\'popover2\').popover(\'show\');\r\n    }\r" +
"\n\r\n    function OpenPopover()\r\n        {\r\n            Layout.Loading(true);\r\n" +
"            ShowPopOver();\r\n            Layout.Loading(false);\r\n    };\r\n\r\n  " +
"  function changepassword(sender) {\r\n\r\n        var newPassword = $(\'.popover-c" +
"ontent #OsAdminPassword \').val();\r\n        var confirmPassword = $(\'.popover-co" +
"ntent #ConfirmPassword \').val();\r\n        var vmId = $(\'.popover-content #Virtua" +
"lMachineId \').val();\r\n        if (newPassword == null || newPassword == \"\") {" +
"\r\n            Alert.Error(_mailboxPasswordPrompt, function () { $(\'.popover-co" +
"ntent #OsAdminPassword \').focus(); });\r\n            return false;\r\n        }\r" +
"\n        if (confirmPassword == null || newPassword != confirmPassword) {\r\n    " +
"        Alert.Error(_mailboxPasswordConfirmPrompt, function () { $(\'.popover-con" +
"tent #OsAdminPassword \').focus(); });\r\n            return false;\r\n        }\r" +
"\n        Layout.Loading(true);\r\n        $.ajax({\r\n            url: Common.MakeU" +
"rl(\"vm/ChangePassword\"),\r\n            dataType: \'json\',\r\n            async: tru" +
"e,\r\n            method: \"POST\",\r\n            data: \"virtualMachineId=\" + vmId + " +
"\"&OsAdminPassword=\" + encodeURIComponent(newPassword) + \"&ConfirmPassword=\" + encodeURIComponent(newPassword),\r\n       " +
"     success: function (data) {\r\n                if (data.IsSuccess == false) {" +
"\r\n                    Layout.Loading(false);\r\n                    Layout.Show" +
"MainStatusMsg(0, data.ErrorDesc);\r\n                } else {\r\n                " +
"    Layout.Loading(false);\r\n                    $(\'#changepasswordpopover\').pop" +
"over(\'hide\');\r\n                    Layout.ShowMainStatusMsg(1, data.ErrorDesc)" +
";\r\n                }\r\n            },\r\n            error: function (data) {\r\n" +
"                Layout.Loading(false);\r\n                Layout.ShowMainStatusMs" +
"g(0, data.statusText);\r\n            },\r\n        });\r\n    };\r\n\r\n    function Load" +
"Thumbnail() {\r\n        var url = \"\";\r\n        url = \'");

            
            #line 331 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
          // Url.Content resolves the address from the application root and Html.Raw writes it into
          // a single-quoted script string, then the machine id is appended as virtualMachineId;
          // for an application at the site root and id 42, url becomes
          // /vm/GetThumbnail?virtualMachineId=42.
          Write(Html.Raw(Url.Content("~/vm/GetThumbnail")));

            
            #line default
            #line hidden

WriteLiteral("\' + \"?virtualMachineId=\" + \'");

            
            #line 331 "..\..\Views\Vm\VirtualMachineDashboard.cshtml"
                                                            // Write HTML-encodes the id inside the script
                                                            // string; this is HTML encoding, not JavaScript
                                                            // string escaping.
                                                            Write(Model.VirtualMachineId);

            
            #line default
            #line hidden

// LoadThumbnail puts a loading placeholder in #thumbnail, then jQuery load replaces it with the
// response from url. Each document click handler hides its popover when the target has no
// original-title data, is outside any open popover and outside a swal2 modal; because && binds
// tighter than ||, a click on a .close element hides it by itself. AddSnapShotQuickLink requires a
// non-empty name, POSTs virtualMachineId and the URI-encoded SnapShotName to
// vm/TakeSnapShotQuickLink and handles the reply like changepassword. SwitchToTab clicks the
// element with the given id.
WriteLiteral("\';\r\n        $(\"#thumbnail\").html(\"<div class=\'laoding-small\'/>\").load(url)" +
";\r\n    }\r\n\r\n\r\n    $(\'#quicklinskSnapshotpopover\').popover({\r\n        html: t" +
"rue,\r\n        title: \'Take SnapShot<a class=\"close\" href=\"#\");\">&times;</a>\'" +
",\r\n        content: function () {\r\n            return $(\'#quicklinskSnapshotcon" +
"tent\').html();\r\n        }\r\n    });\r\n\r\n    $(document).click(function (e) {\r\n" +
"        if (typeof $(e.target).data(\'original-title\') == \'undefined\' && !$(e.t" +
"arget).parents().is(\'.popover.in\')\r\n            && $(e.target).closest(\'div.s" +
"wal2-modal\').length == 0 || $(e.target).is(\'.close\')) {\r\n            $(\'#quic" +
"klinskSnapshotpopover\').popover(\'hide\');\r\n        }\r\n    });\r\n\r\n    function" +
" OpenSnapShotPopover() {\r\n        Layout.Loading(true);\r\n        ShowSnapShotPo" +
"pOver();\r\n        Layout.Loading(false);\r\n    };\r\n\r\n    function ShowSnapShotP" +
"opOver() {\r\n        $(\'#quicklinskSnapshotpopover\').popover({\r\n            ht" +
"ml: true,\r\n            title: \'Select IP Address<a class=\"close\" href=\"#\");\"" +
">&times;</a>\',\r\n\r\n            content: function () {\r\n                return " +
"$(\'#quicklinskSnapshotcontent\').html();\r\n            }\r\n        }).addClass(\'" +
"popover2\').popover(\'show\');\r\n    }\r\n\r\n    function AddSnapShotQuickLink(sender" +
") {\r\n\r\n        var snapshotName = $(\'.popover-content #SnapShotName \').val();\r" +
"\n        var vmId = $(\'.popover-content #VirtualMachineId \').val();\r\n        " +
"if (snapshotName == null || snapshotName == \"\") {\r\n            Alert.Error(_sna" +
"pshotquickaddPrompt, function () { $(\'.popover-content #SnapShotName \').focus()" +
"; });\r\n            return false;\r\n        }\r\n         \r\n        Layout.Loadin" +
"g(true);\r\n        $.ajax({\r\n            url: Common.MakeUrl(\"vm/TakeSnapShotQu" +
"ickLink\"),\r\n            dataType: \'json\',\r\n            async: true,\r\n        " +
"    method: \"POST\",\r\n            data: \"virtualMachineId=\" + vmId + \"&SnapSho" +
"tName=\" + encodeURIComponent(snapshotName),\r\n            success: function (data) {\r\n               " +
" if (data.IsSuccess == false) {\r\n                    Layout.Loading(false);\r\n  " +
"                  Layout.ShowMainStatusMsg(0, data.ErrorDesc);\r\n                " +
"} else {\r\n                    Layout.Loading(false);\r\n                    $(\'" +
"#quicklinskSnapshotpopover\').popover(\'hide\');\r\n                    Layout.Sho" +
"wMainStatusMsg(1, data.ErrorDesc);\r\n                }\r\n            },\r\n        " +
"    error: function (data) {\r\n                Layout.Loading(false);\r\n          " +
"      Layout.ShowMainStatusMsg(0, data.statusText);\r\n            },\r\n        });\r" +
"\n    };\r\n\r\n    function SwitchToTab(tabId) \r\n    {\r\n        $(\'#\' + tabId).cli" +
"ck();\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
