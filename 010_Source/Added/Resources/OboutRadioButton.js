// OboutRadioButton client object (Obout.Interface.OboutRadioButton.resources.scripts.OboutRadioButton.min.js):
// keeps the container classes of a group in step with its radio buttons and calls the client-side events.
Obout.Interface.OboutRadioButton = function (id, containerId, groupName, enabled, focused, events, css, onlyObject) {
	var me = this, all = Obout.Interface.OboutRadioButton.all;
	this.id = id;
	this.enabled = enabled;
	this.container = Obout.Interface.$(containerId);
	this.input = this.container.getElementsByTagName('input')[0];
	this.checked = function () { return me.input.checked; };
	Obout.Interface.ControlFactory.bindStates(this, this.container, this.input, css, function (s) { return (me.input.checked ? 'C' : 'U') + s; });
	all.push(this);
	Obout.Interface.on(this.input, 'click', function () {
		for (var i = 0; i < all.length; i++) if (all[i].input.name == me.input.name) all[i].refresh();
		if (events.OnClick) events.OnClick(me);
		if (events.OnCheckedChanged) events.OnCheckedChanged(me, true);
	});
	Obout.Interface.on(this.container, 'click', function (e) {
		var src = e.target || e.srcElement;
		if (me.enabled && src != me.input) me.input.click();
	});
	if (focused) this.input.focus();
};
Obout.Interface.OboutRadioButton.all = [];
var oboutRadioButtonJSLoaded = true;
