// OboutImageButton client object (Obout.Interface.OboutImageButton.resources.scripts.OboutImageButton.min.js):
// shows the image of each state: N normal, O over, F focused, P pressed, D disabled.
Obout.Interface.OboutImageButton = function (id, clientId, enabled, focused, images, onlyObject) {
	var me = this, state = 'N';
	this.id = id;
	this.image = Obout.Interface.$(clientId);
	// the urls come as written ("~/..."): the server resolved the normal one, which gives the application root
	var normal = this.image.src, root = null;
	if (images.N && images.N.indexOf('~/') == 0 && normal.slice(2 - images.N.length) == images.N.substring(2))
		root = normal.slice(0, normal.length - images.N.length + 2);
	var resolve = function (url) { return url.indexOf('~/') == 0 ? (root != null ? root + url.substring(2) : url.substring(1)) : url; };
	var show = function (s) {
		state = s;
		var url = s == 'N' && enabled ? normal : images[enabled ? s : 'D'];
		me.image.src = url ? resolve(url) : normal;
	};
	this.destruct = function () { };
	Obout.Interface.on(this.image, 'mouseover', function () { if (state != 'F') show('O'); });
	Obout.Interface.on(this.image, 'mouseout', function () { show('N'); });
	Obout.Interface.on(this.image, 'mousedown', function () { show('P'); });
	Obout.Interface.on(this.image, 'focus', function () { show('F'); });
	Obout.Interface.on(this.image, 'blur', function () { show('N'); });
	show('N');
	if (focused) this.image.focus();
};
var oboutImageButtonJSLoaded = true;
