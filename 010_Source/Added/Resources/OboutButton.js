// OboutButton client object (Obout.Interface.OboutButton.resources.scripts.OboutButton.min.js).
Obout.Interface.OboutButton = function (id, containerId, width, enabled, focused, css, onlyObject) {
	this.id = id;
	this.enabled = enabled;
	this.container = Obout.Interface.$(containerId);
	this.button = this.container.getElementsByTagName('input')[0];
	Obout.Interface.ControlFactory.bindStates(this, this.container, this.button, css, function (s) { return s == 'D' ? 'D' : 'N'; });
	if (focused && this.button) this.button.focus();
};
var oboutButtonJSLoaded = true;
