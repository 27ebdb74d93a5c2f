namespace ASP {
    #line 1 "..\..\Views\Vm\Rdp.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Vm\Rdp.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Vm\Rdp.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Vm\Rdp.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    
    #line 5 "..\..\Views\Vm\Rdp.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Vm/Rdp.cshtml")]
    public class _Page_Views_Vm_Rdp_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Virtualization.VmWebConsoleModel> {
        public _Page_Views_Vm_Rdp_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 2 "..\..\Views\Vm\Rdp.cshtml"
  
    Layout = null;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n    <link");

WriteLiteral(" href=\'http://fonts.googleapis.com/css?family=Quicksand\'");

WriteLiteral(" rel=\'stylesheet\'");

WriteLiteral(" type=\'text/css\'");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" charset=\"utf-8\"");

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" http-equiv=\"X-UA-Compatible\"");

WriteLiteral(" content=\"IE=edge,chrome=1\"");

WriteLiteral(" />\r\n    <title>Web Console</title>\r\n    <meta");

WriteLiteral(" name=\"robots\"");

WriteLiteral(" content=\"nofollow\"");

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" name=\"description\"");

WriteLiteral(" content=\"A HTML5 based RDP client\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width height=device-height user-scalable=no\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"cursor-event-mode\"");

WriteLiteral(" content=\"native\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"touch-event-mode\"");

WriteLiteral(" content=\"pure-with-mouse-conversion\"");

WriteLiteral(">\r\n\r\n    <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" href=\"favicon.ico\"");

WriteLiteral(" type=\"image/x-icon\"");

WriteLiteral(" />\r\n\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 769), Tuple.Create("\"", 807)
, Tuple.Create(Tuple.Create("", 776), Tuple.Create<System.Object, System.Int32>(Href("~/Content/freerdp/css/style.css")
, 776), false)
);

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 837), Tuple.Create("\"", 873)
, Tuple.Create(Tuple.Create("", 844), Tuple.Create<System.Object, System.Int32>(Href("~/Content/freerdp/css/vkb.css")
, 844), false)
);

WriteLiteral(">\r\n\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 890), Tuple.Create("\"", 929)
, Tuple.Create(Tuple.Create("", 896), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/freerdp/js/modernizr.js")
, 896), false)
);

WriteLiteral("></script>\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 953), Tuple.Create("\"", 991)
, Tuple.Create(Tuple.Create("", 959), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/freerdp/js/mootools.js")
, 959), false)
);

WriteLiteral("></script>\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 1015), Tuple.Create("\"", 1055)
, Tuple.Create(Tuple.Create("", 1021), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/freerdp/js/simpletabs.js")
, 1021), false)
);

WriteLiteral("></script>\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 1079), Tuple.Create("\"", 1115)
, Tuple.Create(Tuple.Create("", 1085), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/freerdp/js/wsgate.js")
, 1085), false)
);

WriteLiteral("></script>\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 1139), Tuple.Create("\"", 1172)
, Tuple.Create(Tuple.Create("", 1145), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/freerdp/js/vkb.js")
, 1145), false)
);

WriteLiteral("></script>\r\n\r\n    <!--<script language=\"javascript\" type=\"text/javascript\" src=\"js/r" +
"dpevents%JSDEBUG%.js\"></script>-->\r\n    <script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n    var wsBase = (location.protocol == \"https:\" ? \"wss://\" : \"ws://\") + \"");

            
            #line 64 "..\..\Views\Vm\Rdp.cshtml"
              Write(Model.ProxyServerUrl);

            
            #line default
            #line hidden
WriteLiteral("/wsgate\";\r\n    var wsHttpBase = \"http://");

            
            #line 65 "..\..\Views\Vm\Rdp.cshtml"
                 Write(Model.ProxyServerUrl);

            
            #line default
            #line hidden
WriteLiteral(@"/"";

    var imagesBase = """);
Write(Href("~/Content/freerdp/images/"));
WriteLiteral(@""";

    var RIMtablet = navigator.appVersion && (-1 != navigator.appVersion.indexOf('RIM Tablet'));
    var mhx = 100;
    var mhy = 100;
    var dragX = 0;
    var dragY = 0;
    var inDrag = false;
    var rdp = null;
    var vkbd = null;

    var externalConnection = false;

    function RDPGet(uri, title) {
        var wsUri = wsBase + uri;
        rdp = new wsgate.RDP(wsUri, $('screen'), !RIMtablet, RIMtablet, vkbd);

        rdp.addEvent('alert', function (msg) {
            alert(msg);
        });
        rdp.addEvent('connected', function () {
            document.title = title;
            window.removeEvent('resize', OnDesktopSize);
        });
        rdp.addEvent('disconnected', function () {
            showDialog(true);
            OnDesktopSize();
            window.addEvent('resize', OnDesktopSize);
        });
        rdp.addEvent('mouserelease', ResetRdpMouseFlags);
        rdp.addEvent('touch2', function () {
            ShowMouseHelper($('mousehelper').hasClass('invisible'));
        });

        rdp.addEvent('touch3', function () {
            vkbd.toggle();
        });

        showDialog(false);
        rdp.Run();
    }

    function RDPrun() {

        var wsUri = wsBase
            + '?host=' + encodeURIComponent('");

            
            #line 118 "..\..\Views\Vm\Rdp.cshtml"
                                      Write(Model.HyperVHostName);

            
            #line default
            #line hidden
WriteLiteral("\')\r\n            + \'&port=\' + encodeURIComponent(\'2179\')\r\n            + \'&pcb=\' + e" +
"ncodeURIComponent(\'");

            
            #line 120 "..\..\Views\Vm\Rdp.cshtml"
                                        Write(Model.VMGuid);

            
            #line default
            #line hidden
WriteLiteral(@"')
          //  + '&user=' + encodeURIComponent('administrator')
          //  + '&pass=' + encodeURIComponent(pass.toBase64())
            + '&perf=' + '0'
            + '&fntlm=' + '0'
            + '&nowallp=' + '0'
            + '&nowdrag=' + '1'
            + '&nomani=' + '0'
            + '&notheme=' + '0'
            + '&nonla=' + '1'
            + '&notls=' + '0'
            + '&dtsize=' + $('screen').width + 'x' + $('screen').height;

        $('dvLoading').setStyles({ 'visibility': 'visible' });

        rdp = new wsgate.RDP(wsUri, $('screen'), !RIMtablet, RIMtablet, vkbd);

        rdp.addEvent('alert', function (msg) {
            alert(msg);
        });
        rdp.addEvent('connected', function () {
            document.title = ""RDP Web Connect: connected to ");
Write(Model.HyperVHostName);
WriteLiteral(@""";
            window.removeEvent('resize', OnDesktopSize);
            window.addEvent(""beforeunload"", rdp.Disconnect.bind(rdp));

        });
        rdp.addEvent('disconnected', function () {
            showDialog(true);
            OnDesktopSize();
            window.addEvent('resize', OnDesktopSize);
        });
        rdp.addEvent('mouserelease', ResetRdpMouseFlags);
        rdp.addEvent('touch2', function () {
            ShowMouseHelper($('mousehelper').hasClass('invisible'));
        });
        rdp.addEvent('touch3', function () {
            vkbd.toggle();
        });
        rdp.addEvent('touch4', function () {
            if (confirm('Are you sure you want to disconnect?')) {
                rdp.Disconnect();
            }
        });

        showDialog(false);
        rdp.Run();
    }

    function SetRdpMouseFlags() {
        var mf = {
            'r': $('rclick').checked,
            'm': $('mclick').checked,
            'a': $('aclick').checked,
            's': $('sclick').checked,
            'c': $('cclick').checked,
        };
        rdp.SetArtificialMouseFlags(mf);
    }
    function ResetRdpMouseFlags() {
        $('rclick').checked = false;
        $('mclick').checked = false;
        $('aclick').checked = false;
        $('sclick').checked = false;
        $('cclick').checked = false;
        rdp.SetArtificialMouseFlags(null);
    }
    function ShowMouseHelper(show) {
        var mh = $('mousehelper');
        inDrag = false;
        if (show) {
            mh.setStyles({ 'position': 'absolute', 'top': mhy, 'left': mhx, 'z-index': 999 });
            mh.addEvent('mousedown', DragStart);
            $('rclick').addEvent('change', SetRdpMouseFlags);
            $('mclick').addEvent('change', SetRdpMouseFlags);
            $('aclick').addEvent('change', SetRdpMouseFlags);
            $('sclick').addEvent('change', SetRdpMouseFlags);
            $('cclick').addEvent('change', SetRdpMouseFlags);
            mh.removeClass('invisible');
        } else {
            mh.removeEvents();
            mh.addClass('invisible');
            $('rclick').removeEvents();
            $('mclick').removeEvents();
            $('aclick').removeEvents();
            $('sclick').removeEvents();
            $('cclick').removeEvents();
        }
    }

    function OnDesktopSize() {
        ResizeCanvas('auto');
        DrawLogo();
    }

    function DragStart(evt) {
        var mh = $('mousehelper');
        if (!mh.hasClass('invisible')) {
            inDrag = true;
            dragX = evt.page.x;
            dragY = evt.page.y;
            window.addEvent('mouseup', DragEnd);
            window.addEvent('touchmove', DragMove);
            window.addEvent('mousemove', DragMove);
        }
    }
    function DragEnd(evt) {
        inDrag = false;
        var mh = $('mousehelper');
        window.removeEvent('touchmove', DragMove);
        window.removeEvent('mousemove', DragMove);
        window.removeEvent('mouseup', DragEnd);
    }
    function DragMove(evt) {
        if (inDrag) {
            var dx = evt.page.x - dragX;
            var dy = evt.page.y - dragY;
            dragX = evt.page.x;
            dragY = evt.page.y;
            var mh = $('mousehelper');
            if (!mh.hasClass('invisible')) {
                mhx += dx;
                mhy += dy;
                mh.setStyles({ 'top': mhy, 'left': mhx });
            }
        }
    }

    function DrawLogo() {
        var logo = new Element('img', { 'src': wsHttpBase + 'empty_on_purpose' });
        logo.addEvent('load', function () {
            var scaleWCoeficient = 0.5;
            var scaleHCoeficient = 0.5;
            var iw = this.width * scaleWCoeficient;
            var ih = this.height * scaleHCoeficient;
            var scale = ($('screen').height - 20) / ih;
            $('screen').getContext('2d').drawImage(this, 10, 10, Math.round(iw * scale), Math.round(ih * scale));
        }.bind(logo));
    }

    function ResizeCanvas(sz) {
        var w, h;
        if (sz == 'auto') {
            w = window.getCoordinates().width;
            h = window.getCoordinates().height;
            if (RIMtablet) {
                // Toplevel bar not removable
                h -= 31;
            }
            if (w % 2) {
                w -= 1;
            }
        } else {
            var sza = sz.split('x');
            var w = sza[0];
            var h = sza[1];
        }
        $('screen').width = w - 50;
        $('screen').height = h - 50;
        $('screen').style[""margin""] = ""0 auto"";
    }

    var sendDisconnect = function () {
        if (confirm('Are you sure you want to disconnect ?')) {
            $('extracommands').setStyles({ 'visibility': 'hidden' });
            rdp.Disconnect();
        }
    }

    var sendCtrlAltDel = function () { rdp.SendKey(1); }

    function showDialog(show) {
        if (show) {
            ShowMouseHelper(false);
            var dlg = $('maindialog');
            var x = Math.round((window.getCoordinates().width - dlg.getCoordinates().width) / 2) + 'px';
            var y = Math.round((window.getCoordinates().height - dlg.getCoordinates().height) / 2) + 'px';
            $('extracommands').setStyles(
            {
                'visibility': 'hidden'
            });
            $('dvLoading').setStyles(
            {
                'visibility': 'hidden'
            });
            DrawLogo();
            dlg.setStyles({
                'position': 'absolute',
                'top': y,
                'left': x,
                'z-index': 999
            }).removeClass('invisible');
        } else {
            $('maindialog').addClass('invisible');
            $('extracommands').setStyles(
            {
                'visibility': 'visible'
            });
            $('ctrlaltdelete').addEvent('click', sendCtrlAltDel);
            $('disconnect').addEvent('click', sendDisconnect);
        }
    }

    window.addEventListener(""beforeunload"", function () {
        if ($('maindialog').hasClass('invisible')) {
            var ans = confirm(""Are you sure you want to disconnect?"");
            if (ans) {
                rdp.Disconnect();
            }
        }
    }, false);

    window.addEvent('domready', function () {

        var querystring = """";//window.location.href.slice(window.location.href.indexOf('?'));

        OnDesktopSize();
        if (RIMtablet) {
            // Set default performance flags to modem
            $('perf').value = '2';
        }
        window.addEvent('resize', OnDesktopSize);
        // Special handling of webkit nightly builds
        var webkitOK = false;
        var wkVA = RegExp(""( AppleWebKit/)([^ ]+)"").exec(navigator.userAgent);
        if (wkVA && (wkVA.length > 2)) {
            if (wkVA[2].indexOf('+') != -1) {
                webkitOK = true;
            }
        }
        var wsOK = RIMtablet || webkitOK ||
        (Browser.firefox && (Browser.version >= 11.0)) ||
        (Browser.chrome && (Browser.version >= 17)) ||
        (Browser.safari && (Browser.version >= 6)) ||
        (Browser.ie && (Browser.version >= 10.0));
        if (externalConnection == true) {
            RDPrun();
            vkbd = new wsgate.vkbd({
                version: false,
                sizeswitch: false,
                numpadtoggle: false
            });
        }
        if (wsOK) {
            if (querystring.length > 2) {
                showDialog(false);
                if (querystring.indexOf('token=') >= 0) {
                    $('disconnect').setStyles({ 'visibility': 'hidden' });
                }
                var urlParams;
                (window.onpopstate = function () {
                    var match,
                        pl = /\+/g,  // Regex for replacing addition symbol with a space
                        search = /([^&=]+)=?([^&]*)/g,
                        decode = function (s) { return decodeURIComponent(s.replace(pl, "" "")); },
                        query = window.location.search.substring(1);

                    urlParams = {};
                    while (match = search.exec(query))
                        urlParams[decode(match[1])] = decode(match[2]);
                })();
                RDPGet(querystring, urlParams[""title""]);
            }
            else {
                //  $('rdpconnect').addEvent('click', RDPrun);
                showDialog(true);
            }
            vkbd = new wsgate.vkbd({
                version: false,
                sizeswitch: false,
                numpadtoggle: false
            });



            // trigger rdp.
            RDPrun();
        } else {
            alert('Sorry!\nYour Browser (' + Browser.name + ' ' + Browser.version
                + ') does not yet\nprovide the required HTML5 features '
                + 'for this application.\n');
        }
    });
    </script>

</head>
<body");

WriteLiteral(" id=\"wrapper\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" id=\"extracommands\"");

WriteLiteral(" style=\"height:28px; background-color:#f1f1f1; padding-left:25px; cursor:default; vi" +
"sibility:hidden;\"");

WriteLiteral(">\r\n        Send keys:\r\n        <ul>\r\n\r\n            <li");

WriteLiteral(" id=\"ctrlaltdelete\"");

WriteLiteral(">\r\n                Ctrl+Alt+Delete\r\n            </li>\r\n\r\n        </ul>\r\n        " +
"<button");

WriteLiteral(" id=\"disconnect\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" style=\"float:right; margin-right:40px; margin-top:2px\"");

WriteLiteral(">Disconnect</button>\r\n    </div>\r\n    <canvas");

WriteLiteral(" id=\"screen\"");

WriteLiteral(">\r\n        <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">Sorry, It looks as though your browser does not support the canvas tag.</p>\r\n    " +
"</canvas>\r\n    <div");

WriteLiteral(" id=\"dvLoading\"");

WriteLiteral(" style=\"position:fixed; left:45%; top:45%; visibility:hidden;\"");

WriteLiteral("><img");

WriteLiteral(" src=\"");
Write(Href("~/Content/freerdp/images/loading.gif"));
WriteLiteral("\"");

WriteLiteral("></div>\r\n    <noscript><p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">Please enable JavaScript.</p></noscript>\r\n    <table");

WriteLiteral(" width=\"400px\"");

WriteLiteral(" id=\"maindialog\"");

WriteLiteral(" class=\"invisible\"");

WriteLiteral(">\r\n        <tr>\r\n            <td>\r\n                <div");

WriteLiteral(" id=\"rdpdialog\"");

WriteLiteral(" class=\"dialog\"");

WriteLiteral(">\r\n                    Machine disconnected succesfully. <a");

WriteLiteral(" href=\"javascript:window.close();\"");

WriteLiteral(">Click here</a> to close this window.\r\n                </div>\r\n            </td>\r" +
"\n        </tr>\r\n    </table>\r\n    <table");

WriteLiteral(" width=\"240px\"");

WriteLiteral(" id=\"mousehelper\"");

WriteLiteral(" class=\"invisible\"");

WriteLiteral(">\r\n        <tr>\r\n            <td>\r\n                <div");

WriteLiteral(" id=\"mousedialog\"");

WriteLiteral(" class=\"dialog\"");

WriteLiteral(@">
                    <form>
                        <fieldset>
                            <legend>Click properties</legend>
                            <table>
                                <tr>
                                    <td");

WriteLiteral(" class=\"key\"");

WriteLiteral("><label");

WriteLiteral(" class=\"big\"");

WriteLiteral(" for=\"rclick\"");

WriteLiteral(">Right</label></td>\r\n                                    <td><input");

WriteLiteral(" id=\"rclick\"");

WriteLiteral(" name=\"rclick\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" /></td>\r\n                                </tr>\r\n                                <tr>\r" +
"\n                                    <td");

WriteLiteral(" class=\"key\"");

WriteLiteral("><label");

WriteLiteral(" class=\"big\"");

WriteLiteral(" for=\"mclick\"");

WriteLiteral(">Middle</label></td>\r\n                                    <td><input");

WriteLiteral(" id=\"mclick\"");

WriteLiteral(" name=\"mclick\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" /></td>\r\n                                </tr>\r\n                                <tr>\r" +
"\n                                    <td");

WriteLiteral(" class=\"key\"");

WriteLiteral("><label");

WriteLiteral(" class=\"big\"");

WriteLiteral(" for=\"aclick\"");

WriteLiteral(">Alt</label></td>\r\n                                    <td><input");

WriteLiteral(" id=\"aclick\"");

WriteLiteral(" name=\"aclick\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" /></td>\r\n                                </tr>\r\n                                <tr>\r" +
"\n                                    <td");

WriteLiteral(" class=\"key\"");

WriteLiteral("><label");

WriteLiteral(" class=\"big\"");

WriteLiteral(" for=\"sclick\"");

WriteLiteral(">Shift</label></td>\r\n                                    <td><input");

WriteLiteral(" id=\"sclick\"");

WriteLiteral(" name=\"sclick\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" /></td>\r\n                                </tr>\r\n                                <tr>\r" +
"\n                                    <td");

WriteLiteral(" class=\"key\"");

WriteLiteral("><label");

WriteLiteral(" class=\"big\"");

WriteLiteral(" for=\"cclick\"");

WriteLiteral(">Control</label></td>\r\n                                    <td><input");

WriteLiteral(" id=\"cclick\"");

WriteLiteral(" name=\"cclick\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" /></td>\r\n                                </tr>\r\n                            </tab" +
"le>\r\n                        </fieldset>\r\n                    </form>\r\n                " +
"</div>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n</body>\r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
