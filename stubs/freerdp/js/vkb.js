// Stand-in for the on-screen keyboard of the gateway's browser client, part of another program: a
// row of keys at the foot of the page that toggle() shows and hides; a key pressed fires 'vkpress'
// with its key code, which wsgate.RDP sends.
var wsgate = wsgate || {};

wsgate.vkbd = new Class({
    Implements: Events,

    initialize: function (options) {
        this.element = new Element('div', { 'class': 'vkbd invisible' });
        [['Esc', 27], ['Tab', 9], ['Enter', 13], ['Space', 32]].each(function (key) {
            new Element('span', { 'class': 'vkbd-key', text: key[0] }).addEvent('click', function () {
                this.fireEvent('vkpress', key[1]);
            }.bind(this)).inject(this.element);
        }, this);
        this.element.inject(document.body);
    },

    toggle: function () {
        this.element.toggleClass('invisible');
    }
});
