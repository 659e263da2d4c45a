// Splitter client script, served as DrameTec.Splitter2.Resources.oboutSplitter2.js (plainest working form).
// obout_Splitter2 takes the arguments Splitter.Render / HorizontalSplitter.Render write: it lays out the two panels
// of the table <id> (cells __<id>L, __<id>Mid, __<id>R; panel parts <id>_LeftP_Header/Content/Footer and
// <id>_RightP_...), drags the divider within the panels' min/max sizes, collapses and expands a panel from the
// divider image (MoveSeparator), keeps the divider position in a cookie for cookieDays days and writes the panels'
// scroll positions to the hidden fields h_<id>_1HeaderX ... h_<id>_2FooterY that the server reads back.
function obout_Splitter2(id, sizes, cookieDays, extra, urls1, urls2, size, scroll, tooltips, orientation,
	rememberScroll, synchronizeScroll, panelResizable, liveResize, isResizable, events) {
	var self = this;
	this.id = id;
	this.vertical = orientation != "horizontal";
	this.first = sizes[0] == "left" || sizes[0] == "top"; // which panel the default size belongs to
	this.defaultSize = sizes[1];
	this.limits = [sizes[2], sizes[3], sizes[4], sizes[5]]; // min1, max1, min2, max2 (-1: none)
	this.cookieDays = cookieDays;
	this.extra = extra; // vertical: height of the footer below the splitter; horizontal: width after it
	this.urls = [urls1, urls2];
	this.fixedSize = size; // vertical: Width; horizontal: Height (null: from the page)
	this.scroll = scroll;
	this.tooltips = tooltips;
	this.rememberScroll = rememberScroll;
	this.synchronizeScroll = synchronizeScroll;
	this.panelResizable = panelResizable;
	this.liveResize = liveResize;
	this.isResizable = isResizable;
	this.events = events || {};
	this.collapsed = null;
	if (document.readyState == "loading") this.addEvent(document, "DOMContentLoaded", function () { self.init(); }, false);
	else setTimeout(function () { self.init(); }, 0);
}

obout_Splitter2.prototype = {
	parts: ["Header", "Content", "Footer"],

	addEvent: function (el, name, fn, capture) {
		if (el.addEventListener) el.addEventListener(name, fn, capture); else el.attachEvent("on" + name, fn);
	},
	getLeft: function (el) { return el.getBoundingClientRect().left + window.pageXOffset; },
	getTop: function (el) { return el.getBoundingClientRect().top + window.pageYOffset; },
	el: function (suffix) { return document.getElementById(suffix); },
	part: function (panel, name) { return this.el(this.id + (panel == 0 ? "_LeftP_" : "_RightP_") + name); },
	fire: function (name, args) {
		var fn = window[this.events[name]];
		if (typeof fn == "function") fn.apply(window, args);
	},

	init: function () {
		var self = this;
		this.table = this.el(this.id);
		if (!this.table) return;
		this.cells = [this.el("__" + this.id + "L"), this.el("__" + this.id + "R")];
		this.boxes = [this.el("__" + this.id + "LD"), this.el("__" + this.id + "RD")];
		this.mid = this.el("__" + this.id + "Mid");
		this.bar = this.el("__" + this.id + "M");
		this.img = this.el("dividerImg_" + this.id);
		this.divider = (this.vertical ? this.mid.offsetWidth : this.mid.offsetHeight) || 8;
		for (var p = 0; p < 2; p++)
			for (var i = 0; i < 3; i++) this.preparePart(p, i);
		var total = this.total();
		var saved = document.cookie.match(new RegExp("(?:^|; )ob_spl_" + this.id + "=(-?\\d+)"));
		this.size1 = saved ? parseInt(saved[1], 10) : (this.first ? this.defaultSize : total - this.divider - this.defaultSize);
		this.size1 = this.clamp(this.size1);
		this.layout();
		this.lastTotal = total;
		for (p = 0; p < 2 && this.rememberScroll; p++) // the positions posted back, once the panels have their sizes
			for (i = 0; i < 3; i++) {
				var div = this.part(p, this.parts[i]);
				if (div) { div.scrollLeft = this.scroll[p][i][0]; div.scrollTop = this.scroll[p][i][1]; }
			}
		this.table.style.visibility = "visible";
		this.boxes[0].style.visibility = this.boxes[1].style.visibility = "visible";
		if (this.isResizable) this.addEvent(this.mid, "mousedown", function (e) { self.startDrag(e); }, false);
		this.addEvent(window, "resize", function () { self.onWindowResize(); }, false);
		this.fire("OnSplitterInitEnd", [this.id]);
	},

	// hides empty headers/footers, loads component Urls into frames, records scroll positions
	preparePart: function (p, i) {
		var self = this, div = this.part(p, this.parts[i]);
		if (!div) return;
		var url = this.urls[p] && this.urls[p][i];
		if (url) div.innerHTML = "<iframe src='" + url + "' frameborder='0' style='width:100%;height:100%;border:0'></iframe>";
		else if (i != 1 && div.innerHTML.replace(/\s|&nbsp;/g, "") == "") div.style.display = "none";
		div.style.overflow = i == 1 ? "auto" : "hidden";
		div.style.boxSizing = "border-box";
		this.addEvent(div, "scroll", function () { self.onScroll(p, i, div); }, false);
	},

	onScroll: function (p, i, div) {
		if (this.rememberScroll) {
			var name = "h_" + this.id + "_" + (p + 1) + this.parts[i];
			var x = this.el(name + "X"), y = this.el(name + "Y");
			if (x) x.value = div.scrollLeft;
			if (y) y.value = div.scrollTop;
		}
		if (this.synchronizeScroll && i == 1 && !this.syncing) {
			var other = this.part(1 - p, "Content");
			this.syncing = true;
			if (this.vertical) other.scrollTop = div.scrollTop; else other.scrollLeft = div.scrollLeft;
			this.syncing = false;
		}
	},

	// size of the splitter along its direction, and across it
	total: function () {
		var parent = this.table.parentNode;
		if (this.vertical) return this.fixedSize != null ? this.fixedSize : parent.clientWidth;
		if (this.fixedSize != null) return this.fixedSize;
		return parent.clientHeight > 50 ? parent.clientHeight : window.innerHeight - this.getTop(this.table);
	},
	across: function () {
		if (!this.vertical) return (this.table.parentNode.clientWidth || window.innerWidth) - this.extra;
		var bottom = parseInt((window.getComputedStyle ? getComputedStyle(document.body).marginBottom : 0), 10) || 0;
		return Math.max(150, document.documentElement.clientHeight - this.getTop(this.table) - bottom - this.extra);
	},

	clamp: function (s) {
		var t = this.total() - this.divider, l = this.limits;
		if (l[1] >= 0) s = Math.min(s, l[1]);
		if (l[2] >= 0) s = Math.min(s, t - l[2]);
		if (l[0] >= 0) s = Math.max(s, l[0]);
		if (l[3] >= 0) s = Math.max(s, t - l[3]);
		return Math.max(0, Math.min(s, t));
	},

	layout: function () {
		var total = this.total(), across = this.across();
		var s1 = this.collapsed == "first" ? 0 : this.collapsed == "second" ? total - this.divider : this.size1;
		var sizes = [s1, total - this.divider - s1];
		var along = this.vertical ? "width" : "height", other = this.vertical ? "height" : "width";
		this.table.style[along] = total + "px";
		this.table.style[other] = across + "px";
		for (var p = 0; p < 2; p++) {
			this.cells[p].style.display = sizes[p] > 0 ? "" : "none";
			this.cells[p].style[along] = sizes[p] + "px";
			this.boxes[p].style[along] = sizes[p] + "px";
			this.boxes[p].style[other] = across + "px";
			var w = this.vertical ? sizes[p] : across, h = this.vertical ? across : sizes[p], used = 0;
			for (var i = 0; i < 3; i++) {
				var div = this.part(p, this.parts[i]);
				if (!div) continue;
				div.style.width = w + "px";
				if (i != 1 && div.style.display != "none") used += div.offsetHeight;
			}
			var content = this.part(p, "Content");
			if (content) content.style.height = Math.max(0, h - used) + "px";
		}
		this.mid.style[along] = this.divider + "px";
	},

	startDrag: function (e) {
		if (this.collapsed || e.target == this.img) return;
		var self = this, start = this.vertical ? e.clientX : e.clientY, from = this.size1, to = from;
		var bar = this.bar, midRect = this.mid.getBoundingClientRect();
		if (bar && !this.liveResize) {
			bar.style.left = midRect.left + window.pageXOffset + "px";
			bar.style.top = midRect.top + window.pageYOffset + "px";
			bar.style.width = (this.vertical ? 1 : midRect.width) + "px";
			bar.style.height = (this.vertical ? midRect.height : 1) + "px";
			bar.style.display = "block";
		}
		var move = function (ev) {
			to = self.clamp(from + (self.vertical ? ev.clientX : ev.clientY) - start);
			if (self.liveResize) { self.size1 = to; self.layout(); }
			else if (bar) {
				if (self.vertical) bar.style.left = midRect.left + window.pageXOffset + to - from + "px";
				else bar.style.top = midRect.top + window.pageYOffset + to - from + "px";
			}
			ev.preventDefault();
		};
		var up = function () {
			document.removeEventListener("mousemove", move, false);
			document.removeEventListener("mouseup", up, false);
			if (bar) bar.style.display = "none";
			self.size1 = to;
			self.layout();
			self.save();
			self.fire("OnSplitterResize", [self.id]);
		};
		document.addEventListener("mousemove", move, false);
		document.addEventListener("mouseup", up, false);
		e.preventDefault();
	},

	// collapses the named panel ('left', 'right', 'top', 'bottom'), or expands it again when collapsed
	MoveSeparator: function (panel) {
		var which = (panel == "left" || panel == "top") ? "first" : "second";
		this.collapsed = this.collapsed ? null : which;
		var pointsToFirst = (which == "first") == !this.collapsed;
		if (this.img) {
			this.img.className = "ob_spl_collapse" + (this.vertical ? (pointsToFirst ? "left" : "right") : (pointsToFirst ? "top" : "bottom"));
			this.img.alt = this.img.title = this.tooltips[this.collapsed ? 1 : 0][which == "first" ? 0 : 1];
		}
		this.mid.style.cursor = this.collapsed || !this.isResizable ? "auto" : (this.vertical ? "e-resize" : "n-resize");
		this.layout();
		this.fire("OnSplitterCollapseExpand", [this.id, panel, this.collapsed ? "collapse" : "expand"]);
	},

	onWindowResize: function () {
		if (this.fixedSize == null && this.panelResizable == (this.vertical ? "left" : "top")) {
			var second = this.lastTotal - this.divider - this.size1;
			this.size1 = this.clamp(this.total() - this.divider - second);
		}
		this.layout();
		this.lastTotal = this.total();
	},

	save: function () {
		if (this.cookieDays <= 0) return;
		var expires = new Date(new Date().getTime() + this.cookieDays * 86400000);
		document.cookie = "ob_spl_" + this.id + "=" + this.size1 + "; expires=" + expires.toUTCString();
	}
};
