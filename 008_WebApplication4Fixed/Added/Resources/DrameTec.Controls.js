// Client side of the DrameTec controls: the functions their rendered markup calls.
var DrameTec = window.DrameTec || {};

// Plain default looks, before the site's own styles.
(function () {
    var head = document.getElementsByTagName('head')[0], style = document.createElement('style');
    style.textContent = '.calendarDay{cursor:pointer;text-align:center}.calendarSelected{background:#9cf}.calendarToday{font-weight:bold}';
    if (head) head.insertBefore(style, head.firstChild);
})();

DrameTec.Calendar = {
    // A day was clicked: select it (Ctrl adds it to the selected dates), write it into the text box, close the picker.
    pick: function (cell, e, id, iso, text, textBoxId) {
        var field = document.getElementById(id + '_value'), multi = e && e.ctrlKey && field.value != '';
        var dates = multi ? field.value.split(',') : [], at = dates.indexOf(iso);
        if (at >= 0) dates.splice(at, 1); else dates.push(iso);
        field.value = dates.join(',');
        var cells = document.getElementById(id).getElementsByTagName('td');
        for (var i = 0; i < cells.length; i++)
            if (!multi) cells[i].className = cells[i].className.replace(' calendarSelected', '');
        cell.className = at >= 0 ? cell.className.replace(' calendarSelected', '') : cell.className + ' calendarSelected';
        if (textBoxId && document.getElementById(textBoxId)) document.getElementById(textBoxId).value = text;
        var popup = document.getElementById(id + '_popup');
        if (popup) popup.style.display = 'none';
    },
    toggle: function (id) {
        var popup = document.getElementById(id + '_popup');
        popup.style.display = popup.style.display == 'none' ? 'block' : 'none';
    }
};

// Window and Dialog: the page calls Open() and Close() on the object named by the control's ID.
DrameTec.Window = function (id, onClose) {
    this.id = id;
    this.onClose = onClose;
    DrameTec.Window.all[id] = this;
};
DrameTec.Window.all = {};
DrameTec.Window.prototype.show = function (visible) {
    var parts = [document.getElementById(this.id), document.getElementById(this.id + '_overlay')];
    for (var i = 0; i < parts.length; i++)
        if (parts[i]) parts[i].style.display = visible ? 'block' : 'none';
};
DrameTec.Window.prototype.Open = function () { this.show(true); };
DrameTec.Window.prototype.Close = function () { this.show(false); if (this.onClose) this.onClose(); };

// Flyout: shown under the element it is attached to while the mouse is over either of them.
DrameTec.Flyout = function (id, target) {
    this.id = id;
    if (target) this.AttachTo(target);
};
DrameTec.Flyout.prototype.AttachTo = function (target) {
    var self = this, element = typeof target == 'string' ? document.getElementById(target) : target;
    var flyout = document.getElementById(this.id);
    if (!element || !flyout) return;
    element.addEventListener('mouseover', function () { self.Open(element); });
    element.addEventListener('mouseout', function () { self.closeSoon(); });
    flyout.onmouseover = function () { clearTimeout(self.timer); };
    flyout.onmouseout = function () { self.closeSoon(); };
};
DrameTec.Flyout.prototype.Open = function (element) {
    var flyout = document.getElementById(this.id);
    clearTimeout(this.timer);
    if (!flyout.closest('form') && flyout.parentNode != document.body) document.body.appendChild(flyout); // its buttons post inside their form
    if (element) {
        var box = element.getBoundingClientRect();
        flyout.style.left = (box.left + window.pageXOffset) + 'px';
        flyout.style.top = (box.bottom + window.pageYOffset) + 'px';
    }
    flyout.style.display = 'block';
};
DrameTec.Flyout.prototype.Close = function () { document.getElementById(this.id).style.display = 'none'; };
DrameTec.Flyout.prototype.closeSoon = function () {
    var self = this;
    this.timer = setTimeout(function () { self.Close(); }, 300);
};
