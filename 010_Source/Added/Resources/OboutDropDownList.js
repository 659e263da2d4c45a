// OboutDropDownList client object (Obout.Interface.OboutDropDownList.resources.scripts.OboutDropDownList.min.js):
// opens the list of items (li: b text, i value) under the read-only text box, and on a choice writes the value
// and index into the hidden fields the control posts, calls OnSelectedIndexChanged and posts back if asked.
Obout.Interface.OboutDropDownList = function (uniqueId, id, mainContainerId, itemsContainerId, textBoxId, valueStorageId, indexStorageId,
	selectedIndex, width, height, menuWidth, enabled, onSelectedIndexChanged, unused, autoPostBack, postBack, css, isComboBox, iStyle,
	zIndex, relatedId, toEnable, toDisable, disablingValues, enablingValues, onlyObject) {
	var me = this, I = Obout.Interface;
	this.id = id;
	this.enabled = enabled;
	this.container = I.$(mainContainerId);
	this.list = I.$(itemsContainerId);
	this.textBox = I.$(textBoxId);
	this.valueField = I.$(valueStorageId);
	this.indexField = I.$(indexStorageId);
	this.items = this.list.getElementsByTagName('li');
	this.selectedIndex = -1;
	var text = function (el) { return el ? (el.textContent || el.innerText || '') : ''; };
	var inList = function (list, value) { return list && (',' + list + ',').indexOf(',' + value + ',') >= 0; };
	this.value = function () { return me.valueField.value; };
	this.open = function (show) {
		me.list.style.display = show ? 'block' : 'none';
		me.container.className = css[!me.enabled ? 'D' : show ? 'AO' : 'N'] || me.container.className;
	};
	this.select = function (index, byUser) {
		var changed = index != me.selectedIndex;
		for (var i = 0; i < me.items.length; i++) me.items[i].className = i == index ? 'ob_iDdlSel' : '';
		var li = me.items[index];
		me.selectedIndex = li ? index : -1;
		me.textBox.value = text(li && li.getElementsByTagName('b')[0]);
		me.valueField.value = text(li && li.getElementsByTagName('i')[0]);
		me.indexField.value = me.selectedIndex;
		if (inList(disablingValues, me.valueField.value)) I.setEnabled(toDisable, false);
		if (inList(enablingValues, me.valueField.value)) I.setEnabled(toEnable, true);
		if (byUser && changed) {
			if (onSelectedIndexChanged) onSelectedIndexChanged(me);
			if (autoPostBack && postBack) postBack();
		}
	};
	this.destruct = function () { };
	for (var i = 0; i < this.items.length; i++)
		(function (index) { I.on(me.items[index], 'click', function (e) { me.select(index, true); me.open(false); if (e.stopPropagation) e.stopPropagation(); }); })(i);
	I.on(this.textBox, 'click', function (e) { if (me.enabled) me.open(me.list.style.display == 'none'); if (e.stopPropagation) e.stopPropagation(); });
	I.on(document, 'click', function () { me.open(false); });
	this.select(selectedIndex, false);
	this.open(false);
};
var oboutDdlJSLoaded = true;
