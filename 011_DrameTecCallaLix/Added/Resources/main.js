// Scheduler template script, served as DrameTec.Scheduler.scripts.main.js (plainest working form). It runs in the
// scheduler's frame (Templates/Main.aspx, which sets window.schedulerID and schedulerHeight), finds its Scheduler on
// the page (parent.SchedulerManager) and draws its view there: a month grid or a list of days with their events, a
// bar to move between periods and views, and a form that creates an event on a clicked day through the callback.
var SchedulerView = {
	draw: function (s) {
		var c = SchedulerCommon, lang = s.settings.Language || "en", r = s.range();
		this.s = s;
		var title = s.view == "month" ? s.date.toLocaleDateString(lang, { month: "long", year: "numeric" })
			: c.format(r[0], s.settings.DateFormat || "dd/MM/yyyy") + (s.days > 1 ? " - " + c.format(c.addDays(r[1], -1), s.settings.DateFormat || "dd/MM/yyyy") : "");
		document.getElementById("header").innerHTML =
			"<button type='button' onclick='SchedulerView.s.move(-1)'>&lsaquo;</button>" +
			"<button type='button' onclick='SchedulerView.s.setView(null, new Date())'>" + s.text("today") + "</button>" +
			"<button type='button' onclick='SchedulerView.s.move(1)'>&rsaquo;</button> <b>" + c.html(title) + "</b> " +
			"<span class='views'><button type='button' onclick='SchedulerView.s.setView(\"month\")'" + (s.view == "month" ? " disabled" : "") + ">" + s.text("month") + "</button>" +
			"<button type='button' onclick='SchedulerView.s.setView(\"days\")'" + (s.view == "days" ? " disabled" : "") + ">" + s.text("days") + "</button></span>";
		document.getElementById("view").innerHTML = s.view == "month" ? this.month(s, r) : this.list(s, r);
		document.getElementById("message").innerHTML = s.messages.length ? c.html(s.messages[0].content) : "";
		this.drawForm(s);
		var height = (window.schedulerHeight || document.documentElement.clientHeight) - document.getElementById("header").offsetHeight -
			document.getElementById("form").offsetHeight - document.getElementById("message").offsetHeight - 4;
		document.getElementById("view").style.height = Math.max(40, height) + "px";
	},

	showDay: function (s, day) { return s.settings.ShowWeekend != "0" || (day.getDay() != 0 && day.getDay() != 6); },

	eventHtml: function (s, ev) {
		return "<div class='event' title='" + SchedulerCommon.html(ev.Subject + (ev.Place ? " (" + ev.Place + ")" : "")) + "'>" +
			SchedulerCommon.format(ev.StartTime, s.timeFormat()) + " " + SchedulerCommon.html(ev.Subject) + "</div>";
	},

	// six weeks from the week of the 1st, starting on the user's WeekStart
	month: function (s, r) {
		var c = SchedulerCommon, lang = s.settings.Language || "en", today = new Date(), html = "<table class='month'><tr>";
		for (var i = 0; i < 7; i++) {
			var d = c.addDays(r[0], i);
			if (this.showDay(s, d)) html += "<th>" + d.toLocaleDateString(lang, { weekday: "short" }) + "</th>";
		}
		html += "</tr>";
		for (var w = 0; w < 6; w++) {
			html += "<tr>";
			for (var j = 0; j < 7; j++) {
				var day = c.addDays(r[0], w * 7 + j), events = s.eventsOn(day);
				if (!this.showDay(s, day)) continue;
				html += "<td class='" + (day.getMonth() != s.date.getMonth() ? "other" : "") + (c.sameDay(day, today) ? " today" : "") +
					"' onclick='SchedulerView.openForm(" + day.getTime() + ")'><div class='num'>" + day.getDate() + "</div>";
				for (var k = 0; k < events.length; k++) html += this.eventHtml(s, events[k]);
				html += "</td>";
			}
			html += "</tr>";
		}
		return html + "</table>";
	},

	// the days of the view, each with its events (the agenda lists only days that have some)
	list: function (s, r) {
		var c = SchedulerCommon, lang = s.settings.Language || "en", html = "";
		for (var day = r[0]; day < r[1]; day = c.addDays(day, 1)) {
			var events = s.eventsOn(day);
			if (!this.showDay(s, day) || (s.agenda && !events.length)) continue;
			html += "<div class='day'><div class='dayhead' onclick='SchedulerView.openForm(" + day.getTime() + ")'>" +
				day.toLocaleDateString(lang, { weekday: "long" }) + " " + c.format(day, s.settings.DateFormat || "dd/MM/yyyy") + " <span class='add'>+</span></div>";
			for (var k = 0; k < events.length; k++) html += this.eventHtml(s, events[k]);
			if (!events.length) html += "<div class='none'>" + s.text("none") + "</div>";
			html += "</div>";
		}
		return html || "<div class='none'>" + s.text("none") + "</div>";
	},

	openForm: function (time) { this.formDay = new Date(time); this.draw(this.s); document.getElementById("subject").focus(); },
	closeForm: function () { this.formDay = null; this.draw(this.s); },

	drawForm: function (s) {
		var form = document.getElementById("form");
		form.style.display = this.formDay ? "" : "none";
		if (!this.formDay || this.formShown == this.formDay) return; // a redraw keeps what the user is typing
		this.formShown = this.formDay;
		form.innerHTML = "<b>" + s.text("newEvent") + " " + SchedulerCommon.format(this.formDay, s.settings.DateFormat || "dd/MM/yyyy") + "</b> " +
			s.text("subject") + " <input id='subject' size='16'/> " + s.text("start") + " <input id='start' type='time' value='09:00'/> " +
			s.text("end") + " <input id='end' type='time' value='10:00'/> " + s.text("place") + " <input id='place' size='10'/> " +
			"<button type='button' id='create' onclick='SchedulerView.submit()'>" + s.text("create") + "</button>" +
			"<button type='button' onclick='SchedulerView.closeForm()'>" + s.text("cancel") + "</button>";
	},

	submit: function () {
		var day = this.formDay, value = function (id) { return document.getElementById(id).value; };
		var at = function (id) {
			var t = (value(id) || "00:00").split(":");
			return new Date(day.getFullYear(), day.getMonth(), day.getDate(), parseInt(t[0], 10), parseInt(t[1], 10));
		};
		if (!value("subject")) { document.getElementById("subject").focus(); return; }
		var start = at("start"), end = at("end");
		if (end < start) end = start;
		this.s.createEvent({ Subject: value("subject"), StartTime: start, EndTime: end, Place: value("place"), Description: "" });
		this.closeForm();
	}
};

(function () {
	var manager = parent && parent.SchedulerManager, owner = manager && manager.findScheduler(window.schedulerID);
	if (owner) owner.attach(window);
})();
