/*
 * Serves the virtual machine pages and actions. Each action finds the machine's element in
 * DataStore by id, reads or changes its attributes, and drives the one shared Hypervisor by the
 * machine's guid. Writes to the data happen inside DataStore.Sync and end with DataStore.Save.
 * Page actions return views built by ToModel, the settings form answers with a status script, and
 * the Ajax actions answer JSON from Answer, whose text comes from Localizer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Linq;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Virtualization;
using Stubs;

namespace BRARENEX.Web.Controllers
{
    public class VmController : Controller
    {
        /// <summary>
        /// One Hypervisor serves all requests, since MVC builds a new controller for each request;
        /// it knows machines by their guid attribute, so every action reaches the same machine.
        /// </summary>
        private static readonly Hypervisor Hypervisor = new Hypervisor();

        public ActionResult VirtualMachineDashboard(int id)
        {
            var vm = DataStore.Find("virtualMachines", id);
            if (vm == null)
                return HttpNotFound();
            var model = ToModel(vm);
            // Only hyperv machines get a thumbnail; for the others Thumbnail stays null.
            if (model.ProviderName == "hyperv")
                model.Thumbnail = Thumbnail(vm);
            ViewBag.ProviderName = model.ProviderName;
            // Takes the first assigned address of each type in document order, or null when the
            // machine has none.
            ViewBag.PublicIPAddress = IpAddresses("public", id).Select(ip => (string)ip.Attribute("address")).FirstOrDefault();
            ViewBag.PrivateIPAddress = IpAddresses("private", id).Select(ip => (string)ip.Attribute("address")).FirstOrDefault();
            ViewData["internalNetworkEnabled"] = ConfigurationManager.AppSettings["InternalNetworkEnabled"];
            return View(model);
        }

        public ActionResult VmGeneralProperties(int id)
        {
            var vm = DataStore.Find("virtualMachines", id);
            if (vm == null)
                return HttpNotFound();
            ViewBag.Version = (string)vm.Attribute("providerVersion");
            return PartialView(ToModel(vm));
        }

        /// <summary>The resource plans of an OS template, as JSON.</summary>
        public ActionResult GetResourcePlans(int osTemplateId)
        {
            // Keeps only the template's plans; a missing custom attribute reads as false, and
            // missing sizes come out as null in the JSON.
            var plans = DataStore.Root.Element("resourcePlans").Elements()
                .Where(plan => (int)plan.Attribute("osTemplateId") == osTemplateId)
                .Select(plan => new
                {
                    Id = (int)plan.Attribute("id"),
                    Name = (string)plan.Attribute("name"),
                    IsCustom = (bool?)plan.Attribute("custom") == true,
                    CpuCores = (int?)plan.Attribute("cpuCores"),
                    RamSize = (int?)plan.Attribute("ramSize"),
                    HardDriveSize = (int?)plan.Attribute("hardDriveSize")
                });
            // AllowGet is needed because the plan list is fetched with GET; ToList runs the query
            // before serialization.
            return Json(plans.ToList(), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Needs POST and a matching anti-forgery token; without the token MVC throws before the
        /// action runs.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult UpdateVm(VmModel model)
        {
            var vm = DataStore.Find("virtualMachines", model.VirtualMachineId);
            // Answers status 0 and saves nothing when the machine is unknown, when binding or the
            // Range limits fail (cores 1-64, RAM and disk at least 1), or when the plan id names
            // no resourcePlans element.
            if (vm == null || !ModelState.IsValid || DataStore.Find("resourcePlans", model.CResourceId) == null)
                return StatusScript(0, "InvalidValues");
            // The writes and Save share one lock, so no other Save writes a half-done update; Save
            // takes the same lock again, which C# allows on one thread.
            lock (DataStore.Sync)
            {
                vm.SetAttributeValue("planId", model.CResourceId);
                vm.SetAttributeValue("cpuCores", model.CpuCores);
                vm.SetAttributeValue("ramSize", model.RamSize);
                vm.SetAttributeValue("hardDriveSize", model.HardDriveSize);
                // The form offers dynamic memory on the same terms as VmGeneralProperties shows it.
                if ((string)vm.Attribute("provider") == "hyperv" && (string)vm.Attribute("providerVersion") == "2" && SessionObjects.IsHost)
                {
                    // Only this branch writes dynamic memory, so for a client, or for a machine
                    // other than Hyper-V version 2, the stored values stay as they were.
                    vm.SetAttributeValue("dynamicMemory", model.IsDynamicMemoryEnabled);
                    vm.SetAttributeValue("startUpRam", model.StartUpRam);
                    vm.SetAttributeValue("minimumRam", model.MinimumRam);
                }
                DataStore.Save();
            }
            // Dynamic-memory values are read back from the element, not the model, so the
            // hypervisor gets the stored ones whenever the branch above was skipped; this call
            // runs after the lock is released.
            Hypervisor.ApplySettings((string)vm.Attribute("guid"), model.CpuCores, model.RamSize, model.HardDriveSize,
                (bool)vm.Attribute("dynamicMemory"), (int)vm.Attribute("startUpRam"), (int)vm.Attribute("minimumRam"));
            return StatusScript(1, "VmUpdated");
        }

        public ActionResult GetThumbnail(int virtualMachineId)
        {
            var vm = DataStore.Find("virtualMachines", virtualMachineId);
            if (vm == null)
                return HttpNotFound();
            // Returns an Ajax fragment with the PNG inline as a data URI, so the image needs no
            // second request.
            return Content("<div class=\"col-sm-12\"><div><img src=\"data:image/png;base64," + Thumbnail(vm)
                + "\" style=\"width:100%; height:150px\" alt=\"thumbnail not found\" class=\"img-thumbnail img-responsive\"></div></div>");
        }

        [HttpPost]
        public ActionResult StartVm(int virtualMachineId)
        {
            return ChangeState(virtualMachineId, "Running", "StartVm");
        }

        [HttpPost]
        public ActionResult PauseVm(int virtualMachineId)
        {
            return ChangeState(virtualMachineId, "Paused", "PauseVm");
        }

        [HttpPost]
        public ActionResult ShutdownVm(int virtualMachineId)
        {
            return ChangeState(virtualMachineId, "Off", "ShutdownVm");
        }

        [HttpPost]
        public ActionResult RebootVm(int virtualMachineId)
        {
            // Reboot sets the same Running state as StartVm; only its message differs.
            return ChangeState(virtualMachineId, "Running", "RebootVm");
        }

        [HttpPost]
        public ActionResult ChangePassword(int virtualMachineId, string osAdminPassword, string confirmPassword)
        {
            var vm = DataStore.Find("virtualMachines", virtualMachineId);
            if (vm == null)
                return Answer(false, "vm-dashboard", "VmNotFound");
            // Checks run in order: unknown machine, empty password, then a mismatch with the
            // confirmation. Each failure answers with its own message and never calls the
            // hypervisor.
            if (string.IsNullOrEmpty(osAdminPassword))
                return Answer(false, "layout", "PasswordPrompt");
            if (osAdminPassword != confirmPassword)
                return Answer(false, "vm-dashboard", "PasswordMismatch");
            // The password is set for the account named by the machine's osAdminName attribute.
            Hypervisor.SetPassword((string)vm.Attribute("guid"), (string)vm.Attribute("osAdminName"), osAdminPassword);
            return Answer(true, "vm-dashboard", "PasswordChanged");
        }

        [HttpPost]
        public ActionResult TakeSnapShotQuickLink(int virtualMachineId, string snapShotName)
        {
            var vm = DataStore.Find("virtualMachines", virtualMachineId);
            if (vm == null)
                return Answer(false, "vm-dashboard", "VmNotFound");
            // A blank or whitespace-only name is rejected before the hypervisor is called.
            if (string.IsNullOrWhiteSpace(snapShotName))
                return Answer(false, "SnapShot-manager", "SnapShotNameMissing");
            Hypervisor.TakeSnapshot((string)vm.Attribute("guid"), snapShotName);
            return Answer(true, "SnapShot-manager", "SnapShotTaken");
        }

        public ActionResult GetAllPublicIpAddresses(int id)
        {
            if (DataStore.Find("virtualMachines", id) == null)
                return HttpNotFound();
            var model = new VmIpAddressesModel
            {
                VirtualMachineId = id,
                PublicIpAddresses = IpAddresses("public", id).Select(ip => new VmIpAddressItem
                {
                    IpAddressId = (int)ip.Attribute("id"),
                    IpAddress = (string)ip.Attribute("address"),
                    SubnetMask = (string)ip.Attribute("mask"),
                    Gateway = (string)ip.Attribute("gateway"),
                    VirtualMachineId = id
                }).ToList()
            };
            return PartialView("~/Views/Vm/GetAllPublicIpAddresses.cshtml", model);
        }

        [HttpPost]
        public ActionResult AssignVmIpAddressesPublic(int virtualMachineId, string typeId, int? noOfPublicIpAddresses)
        {
            if (DataStore.Find("virtualMachines", virtualMachineId) == null)
                return Answer(false, "vm-dashboard", "VmNotFound");
            // Null and values below 1 fail here, so .Value below never meets null.
            if ((noOfPublicIpAddresses ?? 0) < 1)
                return Answer(false, "ip-address", "CountBelowOne");
            // One lock covers both choosing free addresses and assigning them, so two requests
            // cannot take the same free address.
            lock (DataStore.Sync)
            {
                // Takes free addresses of the posted type in document order, at most as many as
                // asked. Asking for 3 with 2 free gives a count of 2, which fails below and
                // assigns nothing.
                var free = IpAddresses(typeId, null).Take(noOfPublicIpAddresses.Value).ToList();
                if (free.Count < noOfPublicIpAddresses)
                    return Answer(false, "ip-address", "NotEnoughFree");
                free.ForEach(ip => ip.SetAttributeValue("vmId", virtualMachineId));
                DataStore.Save();
            }
            return Answer(true, "ip-address", "IpAddressesAssigned");
        }

        [HttpPost]
        public ActionResult DeleteAssignedIpAddress(int ipAddressId, int virtualMachineId)
        {
            lock (DataStore.Sync)
            {
                var ip = DataStore.Find("ipAddresses", ipAddressId);
                // The address must be assigned to this machine; an unassigned one has no vmId,
                // reads as null and so fails too.
                if (ip == null || (int?)ip.Attribute("vmId") != virtualMachineId)
                    return Answer(false, "ip-address", "IpAddressNotFound");
                // Setting null removes vmId, which makes IpAddresses(type, null) count the address
                // as free again.
                ip.SetAttributeValue("vmId", null);
                DataStore.Save();
            }
            return Answer(true, "ip-address", "IpAddressDeleted");
        }

        public ActionResult Rdp(int id)
        {
            var vm = DataStore.Find("virtualMachines", id);
            if (vm == null)
                return HttpNotFound();
            return View(new VmWebConsoleModel
            {
                ProxyServerUrl = ConfigurationManager.AppSettings["ProxyServerUrl"],
                HyperVHostName = (string)vm.Attribute("hostName"),
                VMGuid = (string)vm.Attribute("guid")
            });
        }

        private ActionResult ChangeState(int virtualMachineId, string state, string messageKey)
        {
            var vm = DataStore.Find("virtualMachines", virtualMachineId);
            if (vm == null)
                return Answer(false, "vm-dashboard", "VmNotFound");
            Hypervisor.SetState((string)vm.Attribute("guid"), state);
            // Successes take their message from the list-vm section, failures from vm-dashboard.
            return Answer(true, "list-vm", messageKey);
        }

        /// <summary>The addresses of a type (public or private) assigned to the machine, or the free ones for null.</summary>
        private static IEnumerable<XElement> IpAddresses(string type, int? virtualMachineId)
        {
            // The (int?) cast of a missing vmId is null, so passing null for the machine selects
            // unassigned addresses, while an id selects that machine's addresses.
            return DataStore.Root.Element("ipAddresses").Elements()
                .Where(ip => (string)ip.Attribute("type") == type && (int?)ip.Attribute("vmId") == virtualMachineId);
        }

        private JsonResult Answer(bool isSuccess, string section, string key)
        {
            // Only POST actions call this, so JSON's default refusal of GET is no obstacle;
            // ErrorDesc carries the success message as well.
            return Json(new { IsSuccess = isSuccess, ErrorDesc = Localizer.T(section, key) });
        }

        /// <summary>A script answer for an Ajax form that shows the message in the layout's status area.</summary>
        private static JavaScriptResult StatusScript(int type, string key)
        {
            // Type 1 marks success and 0 failure; the message is JSON-escaped inside double
            // quotes, giving for example Layout.ShowMainStatusMsg(1, "The virtual machine was
            // saved.");
            return new JavaScriptResult { Script = "Layout.ShowMainStatusMsg(" + type + ", " + HttpUtility.JavaScriptStringEncode(Localizer.T("vm-dashboard", key), true) + ");" };
        }

        /// <summary>The hypervisor's picture of the machine's screen, as a base64 PNG.</summary>
        private static string Thumbnail(XElement vm)
        {
            return Convert.ToBase64String(Hypervisor.GetThumbnail((string)vm.Attribute("guid")));
        }

        private static VmModel ToModel(XElement vm)
        {
            var guid = (string)vm.Attribute("guid");
            // The power state comes from the hypervisor, not from the data file; a machine the
            // hypervisor has not been told about reads as Off.
            var state = Hypervisor.GetState(guid);
            var template = DataStore.Find("osTemplates", (int)vm.Attribute("osTemplateId"));
            // The badge class follows the state: Running gives label-primary, Paused gives
            // label-warning, and anything else gives label-default. The state text is localized
            // from list-vm and then HTML-encoded, as is the machine's name in DisplayVmName.
            return new VmModel
            {
                VirtualMachineId = (int)vm.Attribute("id"),
                OwnerId = (int)vm.Attribute("ownerId"),
                OwnerName = (string)DataStore.Find("users", (int)vm.Attribute("ownerId")).Attribute("name"),
                DisplayVmName = "<i class=\"fa fa-desktop\"></i> " + HttpUtility.HtmlEncode((string)vm.Attribute("name")),
                VmStatusBadge = "<span class=\"label " + (state == "Running" ? "label-primary" : state == "Paused" ? "label-warning" : "label-default")
                    + " vm-status\">" + HttpUtility.HtmlEncode(Localizer.T("list-vm", state)) + "</span>",
                ProviderName = (string)vm.Attribute("provider"),
                OnPremises = (bool)vm.Attribute("onPremises"),
                IsIaasMachine = (bool)vm.Attribute("iaas"),
                OsAdminName = (string)vm.Attribute("osAdminName"),
                OsTemplateId = (int)template.Attribute("id"),
                OsTemplate = (string)template.Attribute("name"),
                CResourceId = (int)vm.Attribute("planId"),
                CpuCores = (int)vm.Attribute("cpuCores"),
                RamSize = (int)vm.Attribute("ramSize"),
                HardDriveSize = (int)vm.Attribute("hardDriveSize"),
                IsDynamicMemoryEnabled = (bool)vm.Attribute("dynamicMemory"),
                StartUpRam = (int)vm.Attribute("startUpRam"),
                MinimumRam = (int)vm.Attribute("minimumRam")
            };
        }
    }
}
