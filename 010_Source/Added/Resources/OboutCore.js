// Obout.Interface core script (Obout.Interface.OboutCore.resources.scripts.OboutCore.min.js):
// the namespace and the helpers the Interface controls' client objects share.
var Obout = window.Obout || {};
Obout.Interface = Obout.Interface || {};
Obout.Interface.$ = function (id) { return document.getElementById(id); };
Obout.Interface.on = function (el, name, fn) {
	if (el.addEventListener) el.addEventListener(name, fn, false); else el.attachEvent('on' + name, fn);
};
// enables or disables the elements whose ids are listed (comma separated)
Obout.Interface.setEnabled = function (ids, enabled) {
	if (!ids) return;
	var list = ids.split(',');
	for (var i = 0; i < list.length; i++) {
		var el = document.getElementById(list[i].replace(/^\s+|\s+$/g, ''));
		if (el) el.disabled = !enabled;
	}
};
