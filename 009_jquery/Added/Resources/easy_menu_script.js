// EasyMenu client script, served as DrameTec.EasyMenu_Pro.Resources.easy_menu_script.min.js.
// ob_EasyMenu takes the menu that EasyMenu.Render writes (a hidden div holding a table of items whose
// title attributes carry "oem:[{...}]" descriptions), shows it on its ShowEvent next to the elements in
// AttachTo (or at the cursor), swaps the item classes on mouseover, follows the item's url and hides it.
var ob_em_all = {};

function ob_em_on(el, name, fn) {
	if (el.addEventListener) el.addEventListener(name, fn, false); else el.attachEvent('on' + name, fn);
}

// reads and removes the oem description of an element
function ob_em_data(el) {
	var t = el.getAttribute('title');
	if (!t || t.indexOf('oem:') != 0) return null;
	el.removeAttribute('title');
	try { return eval('(' + t.substring(4) + ')')[0]; } catch (ex) { return null; }
}

function ob_em_ready(fn) {
	if (document.readyState == 'loading') ob_em_on(document, 'DOMContentLoaded', fn); else fn();
}

function ob_EasyMenu(id, attachTo, useIcons, iconsLeft, offsetHorizontal, offsetVertical, classes, align, menuCorner,
	elementCorner, showEvent, zIndex, isAsync, isAjaxPage, styleTitle, vertical, iconsFolder, events, uniqueId,
	selectTreeNode, dropdownIncrement, dropInterval, keepOpen, repeatColumns, expandStyle) {
	var me = this;
	this.id = id;
	this.div = document.getElementById(id);
	this.offsetHorizontal = offsetHorizontal;
	this.offsetVertical = offsetVertical;
	this.align = align;
	this.menuCorner = menuCorner;
	this.elementCorner = elementCorner;
	this.showEvent = showEvent;
	this.zIndex = zIndex;
	this.keepOpen = keepOpen;
	this.parent = null;
	this.timer = null;
	ob_em_all[id] = this;

	// a style folder rendered as an alternate stylesheet is switched on for this menu
	var links = document.getElementsByTagName('link');
	for (var l = 0; l < links.length; l++)
		if (links[l].title == styleTitle) { links[l].rel = 'stylesheet'; links[l].disabled = false; }

	ob_em_data(this.div);
	var cells = this.div.getElementsByTagName('td');
	for (var i = 0; i < cells.length; i++) {
		var data = ob_em_data(cells[i]);
		if (data && data.emtype && cells[i].id) this.initItem(cells[i], data, classes[data.emtype] || classes.MenuItem);
	}

	ob_em_on(this.div, 'mouseover', function () { me.keep(); });
	ob_em_on(this.div, 'mouseout', function () { me.hideLater(); });

	ob_em_ready(function () {
		if (showEvent == 'Always') { me.div.style.display = ''; return; }
		if (me.div.parentNode != document.body) document.body.appendChild(me.div);
		if (zIndex) me.div.style.zIndex = zIndex;
		ob_em_on(document, 'click', function () { if (me.showEvent == 'ContextMenu') me.hide(); });
		for (var a = 0; a < attachTo.length; a++) {
			var target = attachTo[a];
			if (target == 'document') {
				if (showEvent == 'ContextMenu') ob_em_on(document, 'contextmenu', function (e) { return me.showAtCursor(e); });
				else { me.div.style.position = 'relative'; me.div.style.display = ''; }
				continue;
			}
			var el = document.getElementById(target);
			if (!el) continue;
			me.attach(el);
		}
	});
}

ob_EasyMenu.prototype.attach = function (el) {
	var me = this;
	if (this.showEvent == 'ContextMenu') {
		ob_em_on(el, 'contextmenu', function (e) { return me.showAtCursor(e); });
		return;
	}
	ob_em_on(el, 'mouseover', function (e) {
		if (me.align == 'Cursor' || me.align == 'OnCursor') { if (me.div.style.display == 'none') me.showAtCursor(e); }
		else me.showBy(el);
		me.keep();
	});
	ob_em_on(el, 'mouseout', function () { me.hideLater(); });
};

ob_EasyMenu.prototype.initItem = function (td, data, names) {
	var me = this, over = false, inner = [];
	var parts = td.getElementsByTagName('*');
	for (var p = 0; p < parts.length; p++) {
		var d = ob_em_data(parts[p]);
		if (!d) continue;
		if (d.emtype == 'c') inner.push([parts[p], 2]);
		else if (d.emtype == 'i') inner.push([parts[p], 4]);
		else if (d.emtype == 'lrc') inner.push([parts[p], 8]);
		else if (d.emtype == 'rrc') inner.push([parts[p], 10]);
		else if (d.emtype == 'm' && parts[p].getElementsByTagName('div')[0]) inner.push([parts[p].getElementsByTagName('div')[0], 6]);
	}
	var paint = function (on) {
		if (data.disabled || data.selected) return;
		td.className = names[on ? 1 : 0];
		for (var k = 0; k < inner.length; k++) inner[k][0].className = names[inner[k][1] + (on ? 1 : 0)];
	};
	ob_em_on(td, 'mouseover', function () { paint(true); });
	ob_em_on(td, 'mouseout', function () { paint(false); });
	ob_em_on(td, 'click', function (e) {
		if (data.disabled) return;
		if (data.OnClientClick) eval(data.OnClientClick);
		var a = td.getElementsByTagName('a')[0], src = e.target || e.srcElement;
		if (a && !(src == a || a.contains(src))) {
			if (a.target) window.open(a.href, a.target); else window.location.href = a.href;
		}
		if (data.nohide != 'true') for (var m in ob_em_all) ob_em_all[m].hide();
	});
	td.style.cursor = data.disabled ? 'default' : 'pointer';
};

// places the menu corner on the element corner (Corner names: TopLeft, TopRight, BottomLeft)
ob_EasyMenu.prototype.showBy = function (el) {
	for (var p = el.parentNode; p && !this.parent; p = p.parentNode)
		if (p.id && ob_em_all[p.id] && ob_em_all[p.id] != this) this.parent = ob_em_all[p.id];
	var r = el.getBoundingClientRect();
	var sx = window.pageXOffset || document.documentElement.scrollLeft, sy = window.pageYOffset || document.documentElement.scrollTop;
	this.div.style.position = 'absolute';
	this.div.style.display = 'block';
	var x = (this.elementCorner.indexOf('Right') >= 0 ? r.right : r.left) + sx;
	var y = (this.elementCorner.indexOf('Bottom') >= 0 ? r.bottom : r.top) + sy;
	if (this.menuCorner.indexOf('Right') >= 0) x -= this.div.offsetWidth;
	if (this.menuCorner.indexOf('Bottom') >= 0) y -= this.div.offsetHeight;
	this.div.style.left = (x + this.offsetHorizontal) + 'px';
	this.div.style.top = (y + this.offsetVertical) + 'px';
};

ob_EasyMenu.prototype.showAtCursor = function (e) {
	e = e || window.event;
	var sx = window.pageXOffset || document.documentElement.scrollLeft, sy = window.pageYOffset || document.documentElement.scrollTop;
	this.div.style.position = 'absolute';
	this.div.style.display = 'block';
	this.div.style.left = (e.clientX + sx + this.offsetHorizontal) + 'px';
	this.div.style.top = (e.clientY + sy + this.offsetVertical) + 'px';
	if (e.preventDefault) e.preventDefault();
	e.returnValue = false;
	return false;
};

ob_EasyMenu.prototype.keep = function () {
	if (this.timer) { clearTimeout(this.timer); this.timer = null; }
	if (this.parent) this.parent.keep();
};

ob_EasyMenu.prototype.hideLater = function () {
	var me = this;
	if (this.parent) this.parent.hideLater();
	if (this.keepOpen || this.showEvent == 'Always' || this.showEvent == 'ContextMenu') return;
	if (this.timer) clearTimeout(this.timer);
	this.timer = setTimeout(function () { me.hide(); }, 400);
};

ob_EasyMenu.prototype.hide = function () {
	if (this.showEvent == 'Always' || this.div.style.position == 'relative') return;
	this.div.style.display = 'none';
	for (var m in ob_em_all) if (ob_em_all[m].parent == this) ob_em_all[m].hide();
};
