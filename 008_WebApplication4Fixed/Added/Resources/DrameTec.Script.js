// Client side of the DrameTec AJAX page (alriLia) and its CallbackPanels: the functions that the rendered page, the
// proxies of the page's [JSVisible] methods (Page.aspx?getScript=...) and the scripts of the callback responses call.
// A callback posts <ob_post eventname="Method"><param name="p"><![CDATA[value]]></param>...</ob_post> with the header
// OBPostReq: true. The page answers <pbres><pbext><script/><data type="s|n|b|c"/></pbext>...</pbres>, one pbext per
// ScriptResponse: the first runs first and carries the method's return value, the second (on-load scripts) runs last.
// Each pbext's script runs with 'response' ({content, funcToExec, allowReturn}) and 'req_id' in scope.

function ob_post_Constructor(serverFile, showErrors, throwExceptions, timeout, csrfCheck) {
    this.serverFile = serverFile;
    this.showErrors = showErrors;
    this.throwExceptions = throwExceptions;
    this.timeout = timeout;
    this.csrfCheck = csrfCheck;
    this.params = [];
    this.panels = {};
    this.files = {};
    this.viewStateId = null;
    this.reqId = 0;
    window.addEventListener('load', ob_post_runRegisteredScripts);
}

ob_post_Constructor.prototype.AddParam = function (name, value) {
    this.params.push([name, value]);
};

// Calls the page's method 'eventName' with the parameters added so far. With a callback the call is asynchronous and
// the callback gets the method's return value; without one the call waits and returns it.
ob_post_Constructor.prototype.post = function (url, eventName, callback, cookieSuffix) {
    if (this.viewStateId) this.AddParam('__VIEWSTATE_ID', this.viewStateId);
    var xml = '<ob_post eventname="' + ob_post_xmlText(eventName) + '">';
    for (var i = 0; i < this.params.length; i++) {
        var name = this.params[i][0], value = this.params[i][1];
        xml += '<param name="' + ob_post_xmlText(name) + '"' + (value == null ? '/>' : '>' + ob_post_xmlValue(value) + '</param>');
    }
    this.params = [];
    return this.send(url, xml + '</ob_post>', 'text/xml', callback, cookieSuffix || '');
};

ob_post_Constructor.prototype.send = function (url, body, type, callback, cookieSuffix) {
    var xhr = new XMLHttpRequest(), async = typeof callback == 'function', self = this, reqId = ++this.reqId;
    xhr.open('POST', url || this.serverFile, async);
    xhr.setRequestHeader('Content-Type', type + '; charset=utf-8');
    xhr.setRequestHeader('OBPostReq', 'true');
    if (!async) xhr.setRequestHeader('OBPostSync', 'true');
    if (type != 'text/xml') xhr.setRequestHeader('OBPostFormReq', 'true');
    if (this.csrfCheck) {
        // the page compares this header with the cookie of the same name
        var token = String(Math.random()).substring(2);
        document.cookie = 'OBPostCookie' + cookieSuffix + '=' + token + '; path=/';
        xhr.setRequestHeader('OBPostCookie' + cookieSuffix, token);
    }
    if (!async) {
        xhr.send(body);
        return this.receive(xhr, reqId, null);
    }
    xhr.timeout = this.timeout;
    xhr.onload = function () { self.receive(xhr, reqId, callback); };
    xhr.ontimeout = function () { ob_post_ThrowException('Timeout', 'No answer from the server in ' + self.timeout + ' ms.'); };
    xhr.send(body);
    return null;
};

// Runs the scripts of a callback's answer and gives the method's return value to the callback.
ob_post_Constructor.prototype.receive = function (xhr, reqId, callback) {
    if (xhr.status != 200) return ob_post_ThrowException('HttpError', xhr.status + ' ' + xhr.statusText);
    var parts = new DOMParser().parseFromString(xhr.responseText, 'text/xml').getElementsByTagName('pbext');
    if (parts.length == 0) return ob_post_ThrowException('InvalidResponse', xhr.responseText.substring(0, 300));
    var order = [0], main = null, allowReturn = true;
    for (var i = 2; i < parts.length; i++) order.push(i);
    if (parts.length > 1) order.push(1);
    this.error = false;
    for (var k = 0; k < order.length; k++) {
        var part = parts[order[k]];
        var response = { content: ob_post_readData(part.getElementsByTagName('data')[0]), funcToExec: callback, allowReturn: true };
        var script = part.getElementsByTagName('script')[0].textContent;
        if (k == 0) main = response;
        if (script) new Function('response', 'req_id', script)(response, reqId);
        if (response.allowReturn === false) allowReturn = false;
    }
    ob_post_runRegisteredScripts();
    if (this.error || !allowReturn) return null;
    if (callback) callback(main.content);
    return main.content;
};

// Updates a CallbackPanel from the server (AJAX page's UpdatePanel(panelId)).
ob_post_Constructor.prototype.UpdatePanel = function (panelId, callback) {
    this.showLoading(panelId, true);
    this.AddParam('panelId', panelId);
    return this.post(null, 'UpdatePanel', callback || function () {}, panelId);
};

ob_post_Constructor.prototype.showLoading = function (panelId, on) {
    var panel = document.getElementById(panelId);
    if (on && panel && panel.getAttribute('ShowLoading') == 'false') return;
    var content = document.getElementById(panelId + '_Content'), loading = document.getElementById(panelId + '_Loading');
    if (content) content.style.display = on ? 'none' : '';
    if (loading) loading.style.display = on ? '' : 'none';
};

// A panel rendered: its submit buttons post the form through a callback that updates the panel.
ob_post_Constructor.prototype.RegisterPanel = function (panelId) {
    var panel = document.getElementById(panelId), self = this;
    this.panels[panelId] = true;
    if (!panel) return;
    panel.addEventListener('click', function (e) {
        var b = e.target;
        if (e.defaultPrevented || !b.form || (b.type != 'submit' && b.type != 'image')) return;
        e.preventDefault();
        self.postForm(b, panelId);
    });
};

ob_post_Constructor.prototype.postForm = function (button, panelId) {
    var data = new URLSearchParams(new FormData(button.form));
    if (button.name) data.append(button.name, button.value);
    data.append('ob_post_callbackPanelId', panelId);
    this.showLoading(panelId, true);
    return this.send(null, data.toString(), 'application/x-www-form-urlencoded', function () {}, '');
};

ob_post_Constructor.prototype.register_script = function (key, src) {
    if (this.files[key]) return;
    this.files[key] = true;
    var s = document.createElement('script');
    s.src = src;
    document.getElementsByTagName('head')[0].appendChild(s);
};

ob_post_Constructor.prototype.register_style = function (key, href) {
    if (this.files[key]) return;
    this.files[key] = true;
    var l = document.createElement('link');
    l.rel = 'stylesheet';
    l.href = href;
    document.getElementsByTagName('head')[0].appendChild(l);
};

// The proxy of a [JSVisible] method: Method(arg1, ..., [callback]).
function ob_post_sp(name, paramNames, args) {
    var i = 0;
    for (; i < paramNames.length && i < args.length && typeof args[i] != 'function'; i++) ob_post.AddParam(paramNames[i], args[i]);
    return ob_post.post(null, name, typeof args[i] == 'function' ? args[i] : null);
}

// The scripts the page registered with RegisterScript: after the page loaded and after each callback.
function ob_post_runRegisteredScripts() {
    var f = window.ob_ScriptToRegister;
    window.ob_ScriptToRegister = null;
    if (typeof f == 'function') f();
}

// content: [html, elements] as AJAX page's parseForElements gives it; update: put the html in the panel (or in the
// container it is updated in); runScripts: add its scripts, styles and links.
function ob_post_updatePanel(content, containerId, update, runScripts, req_id) {
    var target = document.getElementById(containerId + '_Content') || document.getElementById(containerId);
    if (target && update) target.innerHTML = content[0];
    if (runScripts) ob_post_addElements(content[1], document.getElementsByTagName('head')[0], 0);
    ob_post.showLoading(containerId, false);
}

// Scripts and styles registered during a callback: section is "head" (blocks) or "body" (startup scripts).
function ob_post_addContentToPageSection(content, section, req_id) {
    var parent = document.getElementsByTagName(section)[0] || document.body;
    if (content[0].replace(/\s/g, '') != '') {
        var div = document.createElement('div');
        div.innerHTML = content[0];
        while (div.firstChild) parent.appendChild(div.firstChild);
    }
    ob_post_addElements(content[1], parent, 0);
}

// elements: [kind, attributes] with kind t (script: language, src, text), s (style: type, media, title, text) or
// l (link: type, rel, title, href, display). Scripts run in their order: a script file first loads.
function ob_post_addElements(elements, parent, from) {
    for (var i = from; i < elements.length; i++) {
        var kind = elements[i][0], a = elements[i][1], el;
        if (kind == 't') {
            el = document.createElement('script');
            var src = a[1].replace(/&amp;/g, '&');
            if (src) {
                if (ob_post.files[src]) continue;
                ob_post.files[src] = true;
                el.src = src;
                el.onload = el.onerror = function () { ob_post_addElements(elements, parent, i + 1); };
                parent.appendChild(el);
                return;
            }
            el.text = a[2];
        } else if (kind == 's') {
            el = document.createElement('style');
            if (a[1]) el.media = a[1];
            el.textContent = a[3];
        } else {
            el = document.createElement('link');
            el.rel = a[1];
            if (a[0]) el.type = a[0];
            el.href = a[3].replace(/&amp;/g, '&');
        }
        parent.appendChild(el);
    }
}

function ob_post_ThrowException(type, message) {
    message = type + ': ' + String(message).replace(/\\r\\n/g, '\n').replace(/\\"/g, '"');
    ob_post.error = true;
    if (ob_post.showErrors) alert(message);
    if (ob_post.throwExceptions) throw new Error(message);
    return null;
}

function ob_post_createHiddenField(name, value) {
    var field = document.getElementById(name);
    if (!field) {
        field = document.createElement('input');
        field.type = 'hidden';
        field.id = field.name = name;
        (document.forms[0] || document.body).appendChild(field);
    }
    field.value = value;
}

function ob_post_setValue(id, value) {
    var el = document.getElementById(id);
    if (!el) return;
    if ('value' in el) el.value = value;
    else el.innerHTML = value;
}

function ob_post_setPageViewStateId(id) {
    ob_post.viewStateId = id;
    ob_post_createHiddenField('__VIEWSTATE_ID', id);
}

// seconds: what is left of the cookie's life; DateTime.MinValue (a cookie for the session) gives a huge negative.
function ob_post_createCookie(name, value, seconds) {
    seconds = parseFloat(seconds);
    document.cookie = name + '=' + value + '; path=/' + (seconds < -1e9 ? '' : '; max-age=' + Math.max(0, Math.round(seconds)));
}

var ob_post_timers = {};

// code: the name of a function, or script to run.
function ob_post_createTimer(id, code, interval) {
    ob_post_cancelTimer(id);
    ob_post_timers[id] = setInterval(function () {
        if (typeof window[code] == 'function') window[code]();
        else (0, eval)(code);
    }, interval);
}

function ob_post_cancelTimer(id) {
    if (ob_post_timers[id]) clearInterval(ob_post_timers[id]);
    delete ob_post_timers[id];
}

function ob_post_xmlText(s) {
    return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;');
}

// A value as CallbackData reads it: text in CDATA, an array or object as <c> of <i> items (named for an object).
function ob_post_xmlValue(v) {
    if (v instanceof Date) v = v.toISOString();
    if (v == null || typeof v != 'object') return '<![CDATA[' + String(v == null ? '' : v).replace(/]]>/g, ']]]]><![CDATA[>') + ']]>';
    var xml = '<c>', named = !(v instanceof Array);
    for (var k in v) {
        if (!v.hasOwnProperty(k)) continue;
        xml += '<i' + (named ? ' name="' + ob_post_xmlText(k) + '"' : '') + '>' + ob_post_xmlValue(v[k]) + '</i>';
    }
    return xml + '</c>';
}

// A <data> of ScriptResponse: s text, n number, b boolean, c collection of named (object) or unnamed (array) items.
function ob_post_readData(data) {
    if (!data || data.getAttribute('isNull') == 'true') return null;
    var type = data.getAttribute('type');
    return type == 'c' ? ob_post_readCollection(data.children[0]) : ob_post_readValue(type, data.textContent);
}

function ob_post_readValue(type, text) {
    return type == 'n' ? Number(text) : type == 'b' ? text.toLowerCase() == 'true' : text;
}

function ob_post_readCollection(c) {
    var items = c ? c.children : [], named = items.length > 0 && items[0].hasAttribute('name'), result = named ? {} : [];
    for (var i = 0; i < items.length; i++) {
        var item = items[i], value = item.tagName == 'c' ? ob_post_readCollection(item)
            : item.getAttribute('isNull') == 'true' ? null : ob_post_readValue(item.tagName, item.textContent);
        if (named) result[item.getAttribute('name')] = value;
        else result.push(value);
    }
    return result;
}
