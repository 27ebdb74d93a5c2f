// The application's page script: the layout's loading indicator and status area, async tabs,
// URLs, alerts and the actions of the virtual machine pages.

var Common = {
    // The application's root; the layout sets it.
    Root: '/',

    MakeUrl: function (path) {
        return Common.Root + path;
    }
};

var Layout = {
    Loading: function (show) {
        $('#loading').toggleClass('hide', !show);
    },

    // type 1 shows a success, 0 an error.
    ShowMainStatusMsg: function (type, message) {
        $('#mainStatusMsg').attr('class', type == 1 ? 'alert alert-success' : 'alert alert-danger').text(message || '');
    },

    // Loads the dashboard widget that holds element again from its data-url.
    RefreshWidget: function (element) {
        var widget = $(element).closest('.dashboard-widget');
        Layout.Loading(true);
        widget.load(widget.data('url'), function () {
            Layout.Loading(false);
        });
    }
};

var Alert = {
    Error: function (message, callback) {
        Swal.fire({ icon: 'error', text: message }).then(function () {
            if (callback) {
                callback();
            }
        });
    }
};

var VirtualMachine = {
    // Posts to a vm action that answers { IsSuccess, ErrorDesc }, shows the answer and calls done.
    Post: function (action, data, done) {
        Layout.Loading(true);
        $.ajax({
            url: Common.MakeUrl('vm/' + action),
            dataType: 'json',
            method: 'POST',
            data: data,
            success: function (answer) {
                Layout.Loading(false);
                Layout.ShowMainStatusMsg(answer.IsSuccess ? 1 : 0, answer.ErrorDesc);
                done();
            },
            error: function (xhr) {
                Layout.Loading(false);
                Layout.ShowMainStatusMsg(0, xhr.statusText);
            }
        });
    },

    // Changes the machine's power state, then shows the status badge of the page as it is now.
    ChangeState: function (action, virtualMachineId) {
        VirtualMachine.Post(action, { virtualMachineId: virtualMachineId }, function () {
            $.get(location.href, function (html) {
                $('.vm-status').replaceWith($($.parseHTML(html)).find('.vm-status'));
            });
        });
    },

    StartVm: function (virtualMachineId) {
        VirtualMachine.ChangeState('StartVm', virtualMachineId);
    },

    PauseVm: function (virtualMachineId) {
        VirtualMachine.ChangeState('PauseVm', virtualMachineId);
    },

    ShutdownVm: function (virtualMachineId) {
        VirtualMachine.ChangeState('ShutdownVm', virtualMachineId);
    },

    RebootVm: function (virtualMachineId) {
        VirtualMachine.ChangeState('RebootVm', virtualMachineId);
    },

    // Fills #CResourceId with the resource plans of the selected OS template and selects one.
    OsTemplatesChange: function (sender, selectedCResourceId) {
        var select = $('#CResourceId').addClass('spinnerbg');
        $.getJSON(Common.MakeUrl('vm/GetResourcePlans'), { osTemplateId: $(sender || '#OsTemplateId').val() }, function (plans) {
            select.empty();
            $.each(plans, function (i, plan) {
                $('<option>').val(plan.Id).text(plan.Name).data('plan', plan).appendTo(select);
            });
            select.val(selectedCResourceId).removeClass('spinnerbg');
            VirtualMachine.ChangeCResource(select[0]);
        });
    },

    // A plan fills the CPU, RAM and disk fields; the custom plan shows them to be filled in.
    ChangeCResource: function (select) {
        var plan = $(select).find('option:selected').data('plan');
        if (!plan) {
            return;
        }
        if (!plan.IsCustom) {
            $('#CpuCores').val(plan.CpuCores);
            $('#RamSize').val(plan.RamSize);
            $('#HardDriveSize').val(plan.HardDriveSize);
        }
        $('#VmCustomSettings').toggle(plan.IsCustom);
    },

    DeleteAssignedIpAddress: function (ipAddressId, virtualMachineId, containerId) {
        VirtualMachine.Post('DeleteAssignedIpAddress', { ipAddressId: ipAddressId, virtualMachineId: virtualMachineId }, function () {
            Layout.RefreshWidget($('#' + containerId + ' .dashboard-widget'));
        });
    }
};

// The dynamic memory fields follow their check box.
function ToggleState() {
    $('#DynamicSettings').toggle($('#IsDynamicMemoryEnabled').is(':checked'));
}

// The views' popovers show forms that the page holds itself: Bootstrap's sanitizer would strip them.
$.fn.popover.Constructor.DEFAULTS.sanitize = false;

// Inside .tabs-async, a tab's widget is loaded from its data-url when the tab is first shown.
$(document).on('shown.bs.tab', '.tabs-async a[data-toggle="tab"]', function (e) {
    var widget = $($(e.target).attr('href') + ' .dashboard-widget');
    if ($.trim(widget.html()) === '') {
        Layout.RefreshWidget(widget);
    }
});
