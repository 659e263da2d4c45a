// OboutCheckBox client object (Obout.Interface.OboutCheckBox.resources.scripts.OboutCheckBox.min.js):
// keeps the state field (1 unchecked, 2 checked) and the container class in step with the check box,
// enables or disables the listed controls and calls the client-side events.
Obout.Interface.OboutCheckBox = function (id, parentId, containerId, checkBoxId, enabled, focused, events, css, toEnable, toDisable, onlyObject) {
	var me = this;
	this.id = id;
	this.enabled = enabled;
	this.container = Obout.Interface.$(containerId);
	this.input = Obout.Interface.$(checkBoxId) || this.container.getElementsByTagName('input')[0];
	var inputs = this.container.getElementsByTagName('input');
	for (var i = 0; i < inputs.length; i++) if (inputs[i].type == 'hidden') this.stateField = inputs[i];
	this.checked = function () { return me.input.checked; };
	Obout.Interface.ControlFactory.bindStates(this, this.container, this.input, css, function (s) { return (me.input.checked ? 'C' : 'U') + s; });
	var sync = function () {
		if (me.stateField) me.stateField.value = me.input.checked ? '2' : '1';
		Obout.Interface.setEnabled(toEnable, me.input.checked);
		Obout.Interface.setEnabled(toDisable, !me.input.checked);
		me.refresh();
	};
	Obout.Interface.on(this.input, 'click', function () {
		sync();
		if (events.OnClick) events.OnClick(me);
		if (events.OnCheckedChanged) events.OnCheckedChanged(me, me.input.checked);
	});
	Obout.Interface.on(this.container, 'click', function (e) {
		var src = e.target || e.srcElement;
		if (me.enabled && src != me.input) me.input.click();
	});
	sync();
	if (focused) this.input.focus();
};
var oboutCheckBoxJSLoaded = true;
