/*
 * Renders the form for editing a virtual machine's general settings and posts it by Ajax to the
 * UpdateVm action of the Vm controller. Execute sets up Ajax options and two local values from
 * ViewBag and the model, then writes the markup in document order: anti-forgery token and hidden
 * ids, the template and CResourceId dropdowns, a hidden block of CPU, RAM and disk inputs, an
 * optional dynamic memory section, and the save button. The dynamic memory section is written only
 * for the hyperv provider when ViewBag.Version is "2" and SessionObjects.IsHost is true. A closing
 * script block calls client-side VirtualMachine code and shows or hides the dynamic memory inputs
 * as the checkbox changes.
 */
namespace ASP {
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    #line 1 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    using BRARENEX.Web.Common;
    #line 8 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using BRARENEX.Web.Common.Helpers;
    
    #line default
    #line hidden
    #line 9 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    using BRARENEX.Web.Models.Virtualization;
    
    #line default
    #line hidden
    
    /// <summary>
    /// View page typed to VmModel, so Model inside Execute is that type and the lambda helpers
    /// below bind to its properties by name.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_Views_Vm_VmGeneralProperties_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Virtualization.VmModel> {
#line hidden

        public _Page_Views_Vm_VmGeneralProperties_cshtml() {
        }
        /// <summary>
        /// Casts Context.ApplicationInstance to global_asax, so it throws InvalidCastException if
        /// the running application instance is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Builds the whole response in one pass, so the order of Write and WriteLiteral calls is
        /// exactly the order of the HTML sent to the browser.
        /// </summary>
        public override void Execute() {
            
            #line 2 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
  
                // OnBegin and OnComplete are JavaScript strings run in the browser, calling
                // Layout.Loading with true before the post and false after it ends, whether it
                // succeeded or failed.
                AjaxOptions ajaxOption = new AjaxOptions()
                {
                    HttpMethod = "Post",
                    OnBegin = "Layout.Loading(true);",
                    OnComplete = "Layout.Loading(false);"
                };
                // ViewBag.Version is dynamic, so this assignment converts at run time; an unset
                // value gives null, which makes the hyperv check below false, while a non-string
                // value such as an int has no implicit conversion to string and throws.
                string ProviderVersion = ViewBag.Version;
                // Holds the text written inside the DynamicSettings div tag: when dynamic memory
                // is off it is style=display:none; so the RAM inputs start hidden, otherwise it is
                // empty and they show.
                string Visible = (Model.IsDynamicMemoryEnabled == false) ? "style=display:none;" : "";
            
            #line default
            #line hidden
            
            #line 21 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
       // The using block closes the form tag when disposed, after the save button, so every input
       // written inside it is posted; the id addvmform is also the scope used by the script's
       // checkbox selector.
       using (Ajax.BeginForm("UpdateVm", "Vm", ajaxOption, new { @class = "form-horizontal", id = "addvmform", name = "addvmform" }))
    {
        
            
            #line default
            #line hidden
            
            #line 23 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
   // Written inside the form so the Ajax post carries the anti-forgery token field.
   Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden
            
            #line 24 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
   // Hidden field posts the machine's id back so UpdateVm receives it under the name
   // VirtualMachineId.
   Write(Html.HiddenFor(model => model.VirtualMachineId));

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 25 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
       // OwnerId travels the same way, as a hidden field inside the heading div.
       Write(Html.HiddenFor(model => model.OwnerId));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" id=\"VmInfo\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("            ");

            
            #line 30 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
       // The dropdown gets a single option built from the model, its value being OsTemplateId
       // converted to text, so the current template is posted under the name OsTemplateId unless
       // client code changes the list.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-vm", "OSTemplate"), Html.DropDownList("OsTemplateId", new List<SelectListItem>
       {
            new SelectListItem {  Text = Model.OsTemplate , Value = Convert.ToString(Model.OsTemplateId)  }
       }, new { @class = "form-control" })));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("            ");

            
            #line 34 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
       // Starts with one empty option; the onchange handler passes the select element itself to
       // VirtualMachine.ChangeCResource when the user picks a value.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-vm", "CustomResources"), Html.DropDownList("CResourceId", new List<SelectListItem>
                {
                  new SelectListItem {  Text = string.Empty  }
                }, new {onchange = "VirtualMachine.ChangeCResource(this);", @class= "spinnerbg form-control"})));

            
            #line default
            #line hidden
// The inline display:none hides the CPU, RAM and disk rows on first render; they stay in the form
// and are still posted while hidden.
WriteLiteral("\r\n\r\n            <div");

WriteLiteral(" id=\"VmCustomSettings\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 38 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
           // Each row pairs a numeric textbox with its validation message; the extra class text
           // marks the field as mandatory and numeric.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-vm", "CPUCores"), InputMaskHelper.NumberTextBoxFor(Html, model => model.CpuCores, " mandatory number"), Html.ValidationMessageFor(model => model.CpuCores),true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 39 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-vm", "RamSize"), InputMaskHelper.NumberTextBoxFor(Html, model => model.RamSize, " mandatory number"), Html.ValidationMessageFor(model => model.RamSize), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 40 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-vm", "VirtualHardDiskSize"), InputMaskHelper.NumberTextBoxFor(Html, model => model.HardDriveSize, "mandatory number"), Html.ValidationMessageFor(model => model.HardDriveSize), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n");

            
            #line 43 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                // All three conditions must hold, with exact, case-sensitive string comparisons;
                // when any fails, the whole dynamic memory section is omitted, so
                // IsDynamicMemoryEnabled, StartUpRam and MinimumRam are not posted from this form.
                if (Model.ProviderName == "hyperv" && ProviderVersion == "2"  && SessionObjects.IsHost)
                {
                
            
            #line default
            #line hidden
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 45 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
               Write(Localizer.T(Html, "add-vm", "DynamicMemorySettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </h3>\r\n");

WriteLiteral("                <div");

WriteLiteral(" id=\"DynamicMemory\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 48 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
               // Html.CheckBox also writes a hidden input with the same name, so an unchecked box
               // still posts false; the onclick ToggleState call runs alongside the jQuery click
               // handler added in the script below.
               Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "add-ostemplate", "EnableDynamicMemory"), Html.CheckBox("IsDynamicMemoryEnabled", Model.IsDynamicMemoryEnabled, new {onclick = "ToggleState()" }), null, false, "Yes"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <div");

WriteLiteral(" id=\"DynamicSettings\"");

WriteLiteral(" ");

            
            #line 49 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                               // Inserts Visible as a bare attribute in the div tag, leaving the
                               // tag plain when it is empty.
                               Write(Visible);

            
            #line default
            #line hidden
WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 50 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                   // The value attribute passed in is "512" when StartUpRam is 0 or below and the
                   // number's own text otherwise, for example 0 gives "512" and 2048 gives "2048".
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-ostemplate", "StartUpRAM"), Html.TextBoxFor(model => model.StartUpRam, new { @class = "form-control mandatory  number-only ", style = "width: 100px;", value = (Model.StartUpRam <= 0 ? "512" : Model.StartUpRam.ToString()) }), Html.ValidationMessageFor(model => model.StartUpRam), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 51 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                   // Same rule for MinimumRam: -1 gives "512", 1024 gives "1024".
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-ostemplate", "MinimumRAM"), Html.TextBoxFor(model => model.MinimumRam, new { @class = "form-control mandatory  number-only", style = "width: 100px;", value = (Model.MinimumRam <= 0 ? "512" : Model.MinimumRam.ToString()) }), Html.ValidationMessageFor(model => model.MinimumRam), true));

            
            #line default
            #line hidden
// The note sits inside DynamicSettings, so it is hidden and shown together with the two RAM
// inputs.
WriteLiteral("\r\n                        <div");

WriteLiteral(" class=\"alert alert-warning mt10\"");

WriteLiteral(" id=\"helptext\"");

WriteLiteral(">\r\n                            <strong><i");

WriteLiteral(" class=\"fa fa-hand-o-right\"");

WriteLiteral("></i></strong>\r\n");

WriteLiteral("                            ");

            
            #line 53 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                       Write(Localizer.T(Html, "add-vm", "DynamicMemoryNote"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n");

            
            #line 57 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                }
            
            #line default
            #line hidden
// Written whatever the provider check decided, so the separator and save button always appear at
// the end of the form.
WriteLiteral("        <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"VmInfo\"");

WriteLiteral(">\r\n                    <button");

// A submit button, so clicking it sends the Ajax post set up by BeginForm with ajaxOption.
WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 63 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                                                                                                                                        Write(Localizer.T(Html, "add-message", "Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                </span>\r\n            </div>\r\n        </div>\r\n");

            
            #line 67 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
    }

            
            #line default
            #line hidden
// Placed after the form so the elements it works on already exist when the script runs; null is
// passed as the first argument.
WriteLiteral("\r\n<script>\r\n    VirtualMachine.OsTemplatesChange(null,  ");

            
            #line 69 "x:\BCP\EvteTro_Platform_ASP.NET_MVC_changeset_a3fab6b57071547cfb46e3126f44d0c80dee7b0e_2016-12-16_05-45-19\EvteTro_Platform\Views\Vm\VmGeneralProperties.cshtml"
                                       // The CResourceId value is written straight into the
                                       // JavaScript call as its second argument, so 7 produces
                                       // OsTemplatesChange(null, 7).
                                       Write(Model.CResourceId);

            
            #line default
            #line hidden
// Shows DynamicSettings when the box becomes checked and hides it otherwise, matching the initial
// state set through Visible; if the dynamic memory section was not rendered, the selector matches
// nothing and no handler is attached.
WriteLiteral(");\r\n\r\n    $(\'#addvmform #IsDynamicMemoryEnabled[type=checkbox]\').click(function (e" +
") {\r\n        if ($(this).is(\":checked\")) {\r\n            $(\'#DynamicSettings" +
"\').show();\r\n        } else {\r\n            $(\'#DynamicSettings\').hide();\r\n " +
"       }\r\n    });\r\n</script>");

        }
    }
}
#pragma warning restore 1591
