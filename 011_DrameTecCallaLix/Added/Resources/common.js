// Scheduler common script, served as DrameTec.Scheduler.scripts.common.js (plainest working form): the date and
// text helpers that scheduler.js (on the page) and main.js (in the scheduler's frame, Templates/Main.aspx) share.
var SchedulerCommon = {
	pad: function (n) { return (n < 10 ? "0" : "") + n; },

	// ISO text: the server's Convert.ToDateTime reads it in any culture
	iso: function (d) {
		var p = SchedulerCommon.pad;
		return d.getFullYear() + "-" + p(d.getMonth() + 1) + "-" + p(d.getDate()) + "T" + p(d.getHours()) + ":" + p(d.getMinutes()) + ":00";
	},

	// a date the server wrote with DateTime.ToString() in its culture ("10/12/2026 07:05:03 p. m.", "12/10/2026 7:05:03 PM",
	// "2026/12/10 19:05:03"); dayFirst says whether the culture writes the day before the month
	parse: function (text, dayFirst) {
		var n = String(text).match(/\d+/g);
		if (!n || n.length < 3) return null;
		for (var i = 0; i < n.length; i++) n[i] = parseInt(n[i], 10);
		var y, m, d;
		if (String(text).match(/^\s*\d{4}/)) { y = n[0]; m = n[1]; d = n[2]; }
		else if (dayFirst) { d = n[0]; m = n[1]; y = n[2]; }
		else { m = n[0]; d = n[1]; y = n[2]; }
		var h = n[3] || 0;
		if (/p\.?\s?m\b/i.test(text) && h < 12) h += 12;
		if (/a\.?\s?m\b/i.test(text) && h == 12) h = 0;
		return new Date(y, m - 1, d, h, n[4] || 0, n[5] || 0);
	},

	// does this culture write the day first? The server's own "now" read both ways: the reading nearer to now wins
	dayFirst: function (serverNow) {
		var now = new Date().getTime(), a = SchedulerCommon.parse(serverNow, true), b = SchedulerCommon.parse(serverNow, false);
		return !a || !b || Math.abs(a.getTime() - now) <= Math.abs(b.getTime() - now);
	},

	dayStart: function (d) { return new Date(d.getFullYear(), d.getMonth(), d.getDate()); },
	addDays: function (d, n) { return new Date(d.getFullYear(), d.getMonth(), d.getDate() + n, d.getHours(), d.getMinutes()); },
	sameDay: function (a, b) { return a.getFullYear() == b.getFullYear() && a.getMonth() == b.getMonth() && a.getDate() == b.getDate(); },

	// .NET-style format: yyyy, yy, MM, M, dd, d, HH, H, hh, h, mm, tt
	format: function (d, fmt) {
		var p = SchedulerCommon.pad, h12 = d.getHours() % 12 || 12;
		var parts = { yyyy: d.getFullYear(), yy: p(d.getFullYear() % 100), MM: p(d.getMonth() + 1), M: d.getMonth() + 1,
			dd: p(d.getDate()), d: d.getDate(), HH: p(d.getHours()), H: d.getHours(), hh: p(h12), h: h12,
			mm: p(d.getMinutes()), tt: d.getHours() < 12 ? "AM" : "PM" };
		return fmt.replace(/yyyy|yy|MM|M|dd|d|HH|H|hh|h|mm|tt/g, function (t) { return parts[t]; });
	},

	// text for an attribute of a callback request: [ and ] stand for < and >, and ASP.NET's request validation
	// refuses "&#", so brackets go as parentheses
	attr: function (s) {
		return String(s == null ? "" : s).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/'/g, "&apos;")
			.replace(/"/g, "&quot;").replace(/\[/g, "(").replace(/\]/g, ")");
	},

	html: function (s) {
		return String(s == null ? "" : s).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
	}
};
