// Obout.Interface control factory script (Obout.Interface.OboutCore.resources.scripts.OboutControlFactory.min.js):
// gives a client object the container state classes (normal, over, focused, disabled) of its css settings.
Obout.Interface.ControlFactory = {
	// css: the serialized settings; pick(state) returns the key of the class for 'N', 'O' or 'F'
	bindStates: function (obj, container, element, css, pick) {
		var state = 'N';
		obj.refresh = function () { container.className = css[pick(obj.enabled ? state : 'D')] || container.className; };
		Obout.Interface.on(container, 'mouseover', function () { if (state != 'F') state = 'O'; obj.refresh(); });
		Obout.Interface.on(container, 'mouseout', function () { if (state != 'F') state = 'N'; obj.refresh(); });
		if (element) {
			Obout.Interface.on(element, 'focus', function () { state = 'F'; obj.refresh(); });
			Obout.Interface.on(element, 'blur', function () { state = 'N'; obj.refresh(); });
		}
		obj.destruct = function () { };
		obj.refresh();
	}
};
