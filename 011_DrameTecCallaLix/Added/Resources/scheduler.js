// Scheduler page script, served as DrameTec.Scheduler.scripts.scheduler.js (plainest working form).
// Scheduler.Render writes an empty frame <iframe id=ID> and, on window load, ID = new Scheduler(ID, StyleFolder,
// serverNow, IDCallServer); IDGetServerData hands the answer of each callback to
// SchedulerManager.findScheduler(ID).OnDataArrived(data, context). The object keeps the settings, categories and
// events the server sends (Scheduler.RaiseCallbackEvent: Init, EventsLoad, CreateEvent), loads the template page
// <StyleFolder>Templates/Main.aspx?id=ID&height=H into the frame, and its main.js draws the view from this object.
// This Scheduler replaces the browser's own window.Scheduler (the Prioritized Task Scheduling API) on the page.
var SchedulerManager = {
	schedulers: {},
	findScheduler: function (id) { return this.schedulers[id]; }
};

function Scheduler(id, styleFolder, serverNow, callServer) {
	var c = SchedulerCommon;
	this.id = id;
	this.callServer = callServer;
	this.handlers = {};
	this.settings = {};
	this.categories = [];
	this.events = [];
	this.messages = [];
	this.rid = 0;
	this.dayFirst = c.dayFirst(serverNow);
	this.date = c.dayStart(c.parse(serverNow, this.dayFirst) || new Date());
	this.view = "days";
	this.days = 7;
	SchedulerManager.schedulers[id] = this;

	var frame = document.getElementById(id);
	var folder = styleFolder && !/\/$/.test(styleFolder) ? styleFolder + "/" : (styleFolder || "");
	frame.src = folder + "Templates/Main.aspx?id=" + encodeURIComponent(id) + "&height=" + (frame.offsetHeight || 320);

	var range = this.range();
	this.loaded = range;
	this.request("Init", { start: c.iso(range[0]), end: c.iso(range[1]) });
}

Scheduler.prototype = {
	labels: {
		es: { today: "Hoy", month: "Mes", days: "D\u00edas", create: "Crear", cancel: "Cancelar", subject: "Asunto",
			start: "Inicio", end: "Fin", place: "Lugar", newEvent: "Nuevo evento", none: "Sin eventos" },
		en: { today: "Today", month: "Month", days: "Days", create: "Create", cancel: "Cancel", subject: "Subject",
			start: "Start", end: "End", place: "Place", newEvent: "New event", none: "No events" }
	},
	text: function (key) {
		var lang = String(this.settings.Language || "en").substring(0, 2);
		return (this.labels[lang] || this.labels.en)[key];
	},

	registerEvent: function (name, handler) { this.handlers[name] = handler; },
	fire: function (name) {
		var handler = this.handlers[name];
		return typeof handler == "function" ? handler.apply(this, Array.prototype.slice.call(arguments, 1)) : undefined;
	},

	// [r rid='n' type='T' key='value' ...]inner[/r]: the request Scheduler.RaiseCallbackEvent reads
	request: function (type, attrs, inner) {
		var data = "[r rid='" + (++this.rid) + "' type='" + type + "'";
		for (var key in attrs) data += " " + key + "='" + SchedulerCommon.attr(attrs[key]) + "'";
		data += inner ? "]" + inner + "[/r]" : "/]";
		this.callServer(data, String(this.rid));
	},

	OnDataArrived: function (data, context) {
		// the server writes attribute values as they are: a bare & or < in them would stop the parser
		var text = String(data).replace(/='([^']*)'/g, function (m, v) {
			return "='" + v.replace(/&(?!#?\w+;)/g, "&amp;").replace(/</g, "&lt;") + "'";
		});
		var doc = new DOMParser().parseFromString(text, "text/xml");
		var result = doc.documentElement;
		if (!result || result.nodeName != "result") {
			this.message("error", String(data));
			return;
		}
		var type = result.getAttribute("type");
		if (type == "EventsLoad") this.events = [];
		var failed = false, created = null;
		for (var node = result.firstChild; node; node = node.nextSibling) {
			if (node.nodeType != 1) continue;
			if (node.nodeName == "setting") this.settings[node.getAttribute("key")] = node.getAttribute("value");
			else if (node.nodeName == "category") this.categories.push({ id: node.getAttribute("id"), Name: node.getAttribute("Name"), Theme: node.getAttribute("Theme") });
			else if (node.nodeName == "message") {
				failed = true;
				this.message(node.getAttribute("type"), node.getAttribute("content"));
			}
			else if (node.nodeName == "event") created = this.keepEvent(node);
		}
		if (type == "Init") {
			this.applySettings();
			this.fire("OnClientLoad", this);
			var r = this.range();
			if (r[0] < this.loaded[0] || r[1] > this.loaded[1]) this.loadEvents();
		}
		else if (type == "CreateEvent" && created && !failed) this.fire("OnClientCreateEvent", created);
		this.draw();
	},

	keepEvent: function (node) {
		var c = SchedulerCommon, ev = { id: node.getAttribute("id") };
		for (var i = 0; i < node.attributes.length; i++) ev[node.attributes[i].name] = node.attributes[i].value;
		ev.StartTime = c.parse(ev.StartTime, this.dayFirst);
		ev.EndTime = c.parse(ev.EndTime, this.dayFirst) || ev.StartTime;
		for (var j = 0; j < this.events.length; j++)
			if (this.events[j].id == ev.id) { this.events[j] = ev; return ev; }
		this.events.push(ev);
		return ev;
	},

	message: function (type, content) {
		this.messages = [{ type: type, content: content }];
		this.fire("OnClientMessage", type, content);
	},

	// DefaultView (UserSettings): 0 Day, 1 Week, 2 Month, 3 custom number of days, 4 Agenda
	applySettings: function () {
		var s = this.settings, v = parseInt(s.DefaultView, 10);
		this.view = v == 2 ? "month" : "days";
		this.days = v == 0 ? 1 : v == 3 ? (parseInt(s.CustomViewDayNumber, 10) || 4) : v == 4 ? 30 : 7;
		this.agenda = v == 4;
	},

	// first and last day the current view shows
	range: function () {
		var c = SchedulerCommon;
		if (this.view != "month") return [this.date, c.addDays(this.date, this.days)];
		var first = new Date(this.date.getFullYear(), this.date.getMonth(), 1);
		var start = c.addDays(first, -((first.getDay() - (parseInt(this.settings.WeekStart, 10) || 0) + 7) % 7));
		return [start, c.addDays(start, 42)];
	},

	setView: function (view, date) {
		if (view) this.view = view;
		if (date) this.date = SchedulerCommon.dayStart(date);
		this.fire("OnClientChangeView", this.view, this.date);
		var r = this.range();
		if (r[0] < this.loaded[0] || r[1] > this.loaded[1]) this.loadEvents();
		this.draw();
	},

	move: function (step) {
		var d = this.date;
		this.setView(null, this.view == "month" ? new Date(d.getFullYear(), d.getMonth() + step, 1) : SchedulerCommon.addDays(d, step * this.days));
	},

	loadEvents: function () {
		var c = SchedulerCommon, r = this.range();
		this.loaded = r;
		this.request("EventsLoad", { start: c.iso(r[0]), end: c.iso(r[1]) });
	},

	// ev: { Subject, StartTime, EndTime (Date), Place, Description, CategoryID }
	createEvent: function (ev) {
		if (this.fire("OnClientBeforeCreateEvent", ev) === false) return false;
		var c = SchedulerCommon;
		var category = ev.CategoryID != null ? ev.CategoryID : (this.categories.length ? this.categories[0].id : 0);
		this.request("CreateEvent", {}, "[event Subject='" + c.attr(ev.Subject) + "' StartTime='" + c.iso(ev.StartTime) +
			"' EndTime='" + c.iso(ev.EndTime) + "' Place='" + c.attr(ev.Place) + "' Description='" + c.attr(ev.Description) +
			"' CategoryID='" + c.attr(category) + "'/]");
		return true;
	},

	eventsOn: function (day) {
		var list = [];
		for (var i = 0; i < this.events.length; i++)
			if (this.events[i].StartTime && SchedulerCommon.sameDay(this.events[i].StartTime, day)) list.push(this.events[i]);
		return list.sort(function (a, b) { return a.StartTime - b.StartTime; });
	},

	timeFormat: function () { return this.settings.TimeFormat == "TwelveHours" ? "h:mm tt" : "HH:mm"; },

	// main.js (the frame's template page) attaches its window and draws this scheduler's view
	attach: function (win) { this.win = win; this.draw(); },
	draw: function () { if (this.win && this.win.SchedulerView) this.win.SchedulerView.draw(this); }
};
