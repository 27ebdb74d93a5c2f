// Stand-in for the browser client of the web console's gateway, part of another program: it opens
// the WebSocket to the gateway, sends keys and mouse flags to it as JSON text, and draws each line of
// text the gateway sends on the canvas. Written against MooTools, as the console page is.
var wsgate = wsgate || {};

wsgate.RDP = new Class({
    Implements: Events,

    initialize: function (uri, canvas, cssCursor, useTouch, vkbd) {
        this.uri = uri;
        this.canvas = canvas;
        this.lines = [];
        if (vkbd) {
            vkbd.addEvent('vkpress', this.SendKey.bind(this));
        }
    },

    Run: function () {
        this.sock = new WebSocket(this.uri);
        this.sock.onopen = function () { this.fireEvent('connected'); }.bind(this);
        this.sock.onclose = function () { this.fireEvent('disconnected'); }.bind(this);
        this.sock.onmessage = function (evt) {
            this.lines.push(evt.data);
            this.Draw();
        }.bind(this);
    },

    Disconnect: function () {
        if (this.sock) {
            this.sock.close();
        }
    },

    // code 1 is Ctrl+Alt+Del.
    SendKey: function (code) {
        this.Send({ key: code });
    },

    SetArtificialMouseFlags: function (flags) {
        this.Send({ mouseFlags: flags });
    },

    Send: function (message) {
        if (this.sock && this.sock.readyState == WebSocket.OPEN) {
            this.sock.send(JSON.encode(message));
        }
    },

    Draw: function () {
        var ctx = this.canvas.getContext('2d');
        ctx.fillStyle = '#000';
        ctx.fillRect(0, 0, this.canvas.width, this.canvas.height);
        ctx.fillStyle = '#0f0';
        ctx.font = '16px monospace';
        this.lines.each(function (line, i) {
            ctx.fillText(line, 20, 30 + i * 22);
        });
    }
});
