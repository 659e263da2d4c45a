// Functions several pages call, loaded by the master pages after jQuery and jQuery UI.

// Opens the search popup a search control passes, with its window name and size.
function searchSupplyTrackObject(url, windowName, width, height) {
    window.open(url, windowName, 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=' + width + ',height=' + height);
}

// Functions the pages' own code calls from several pages (issue 65).
function stControl(c) { return typeof c == 'string' ? document.getElementById(c) || document.querySelector('[id$="' + c + '"]') : c; }
function stOpenWindow(url, width, height) { return window.open(url, '_blank', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=' + (width || 800) + ',height=' + (height || 600)); }
function stRefreshOpener() { if (window.opener && !window.opener.closed) window.opener.__doPostBack('', ''); window.close(); }
// The searches that take the opener's boxes named by the query (Ctl, Ctl2) and the filters typed there: parts, units and
// purchase orders (ConsultaOrdenesCompra, PartesFraccion, Pop_ConsultingServiceOrders), under Formas/ of the site, whose
// root is the folder above WEB/Resources/Scripts, where this file stands.
var stSiteRoot = (function () { var s = document.currentScript; return s ? s.src.replace(/WEB\/Resources\/Scripts\/SupplyTrack\.js.*$/i, '') : '/'; })();
function stPopwin(page, name, query, width, height) { window.open(stSiteRoot + 'Formas/' + page + '?' + query, name, 'width=' + width + ',height=' + height + ',scrollbars=yes,resizable=yes'); }
function PopwinPartes(query, width, height) { stPopwin('ConsultarParteOC.aspx', 'Partes', query, width, height); }
function PopwinUnidadN(query, width, height) { stPopwin('ConsultarUnidadN.aspx', 'UnidadN', query, width, height); }
function PopwinOC(query, width, height) { stPopwin('ConsultaFacturaOC.aspx', 'OrdenCompra', query, width, height); }
function Formato() {
    var grids = document.querySelectorAll('table[id*="grd"]');
    for (var i = 0; i < grids.length; i++) {
        grids[i].style.borderCollapse = 'collapse';
        if (grids[i].rows.length) grids[i].rows[0].style.fontWeight = 'bold';
    }
}
function Formato2() { Formato(); }
function Mensaje(message) { window.status = message; document.body.style.cursor = 'wait'; }
function Cargar() { window.status = ''; document.body.style.cursor = 'default'; }
function mensaje(message) { alert(message); }
function igualarows(j, grid1, grid2) {
    grid1 = stControl(grid1); grid2 = stControl(grid2);
    if (!grid1 || !grid2 || !grid1.rows[j] || !grid2.rows[j]) return;
    var height = Math.max(grid1.rows[j].offsetHeight, grid2.rows[j].offsetHeight) + 'px';
    grid1.rows[j].style.height = grid2.rows[j].style.height = height;
}
function cambia_hover(button, panel) {
    button = stControl(button); panel = stControl(panel);
    if (!button || !panel) return;
    if (!panel.nodeType && panel.Open) { if (!panel.stAttached) panel.AttachTo(panel.stAttached = button); return panel.Open(button); } // a flyout's script object (Pag_BLHouseMenu): opens and closes as the flyout
    panel.style.display = 'block';
    panel.style.visibility = 'visible';
    button.onmouseout = function () { panel.style.display = 'none'; };
}
function Show(div, img, txt) { stShowHide(div, txt, true); }
function Mostrar(div, btn, txt) { stShowHide(div, txt, true); }
function Ocultar(div, btn, txt) { stShowHide(div, txt, false); }
function Hide(div, btn, txt) { stShowHide(div, txt, false); }
function stShowHide(div, txt, show) {
    div = stControl(div); txt = stControl(txt);
    if (div) div.style.display = show ? '' : 'none';
    if (txt) txt.value = show ? '1' : '0';
}
function openWindowImages(id, documentType) { stOpenWindow('Pag_AttachFile.aspx?Id=' + id + '&DocType=' + documentType); }
function OpenImageVisor(url) { stOpenWindow(url); }
function OpenPopPedimentos(url) { stOpenWindow(url); }
function OrigenesDestinos(query) { stOpenWindow('ConsultarOrigenesDestinos.aspx?' + query.replace(/&amp;/g, '&'), 700, 500); }
function changeOboutCalendarSelectedDate(value, calendar, format) {
    var parts = value.split(/\D+/), fields = format.split(/[^dMy]+/), date = {};
    for (var i = 0; i < fields.length; i++) date[fields[i].charAt(0)] = parts[i];
    var hidden = document.getElementById(stControl(calendar).id + '_value');
    if (hidden && date.y && date.M && date.d)
        hidden.value = date.y + '-' + ('0' + date.M).slice(-2) + '-' + ('0' + date.d).slice(-2);
}
function CleanValidators(txt, lbl, hdn) {
    if (txt.value != '') return;
    lbl.innerHTML = '';
    hdn.value = '';
}
function RefreshCargoReleaseInvoices(idInvoice) { stRefreshOpener(); }
function ReloadGLOSA() { stRefreshOpener(); }
function stConvert(from, factor, to, toLabel, fromLabel) {
    var value = parseFloat(stControl(from).value) || 0, converted = (value * factor).toFixed(5);
    stControl(to).value = converted;
    if (stControl(toLabel)) stControl(toLabel).innerHTML = converted;
    if (stControl(fromLabel)) stControl(fromLabel).innerHTML = value.toFixed(5);
}
function TransformarLenghtcm() { stConvert('txtlenghtcm', 0.3937, 'txtlenghtin', 'lbllenghtin', 'lbllenghtcm'); }
function TransformarLenghtin() { stConvert('txtlenghtin', 1 / 0.3937, 'txtlenghtcm', 'lbllenghtcm', 'lbllenghtin'); }
function TransformarWidhtcm() { stConvert('txtWidhtcm', 0.3937, 'txtWidhtin', 'lblWidhtin', 'lblWidhtcm'); }
function TransformarWidhtin() { stConvert('txtWidhtin', 1 / 0.3937, 'txtWidhtcm', 'lblWidhtcm', 'lblWidhtin'); }
function TransformarHeightcm() { stConvert('txtHeightcm', 0.3937, 'txtHeightin', 'lblHeightin', 'lblHeightcm'); }
function TransformarHeightin() { stConvert('txtHeightin', 1 / 0.3937, 'txtHeightcm', 'lblHeightcm', 'lblHeightin'); }
function TransformarPackagekg() { stConvert('txtPackagekg', 2.2046, 'txtPackagelb', 'lblPackagelb', 'lblPackagekg'); if (window.CalcularPesoNetoBruto) CalcularPesoNetoBruto(); }
function TransformarPackagelb() { stConvert('txtPackagelb', 1 / 2.2046, 'txtPackagekg', 'lblPackagekg', 'lblPackagelb'); if (window.CalcularPesoNetoBruto) CalcularPesoNetoBruto(); }
function stShowUnit(shown, hidden) {
    for (var i = 0; i < shown.length; i++) if (stControl(shown[i])) stControl(shown[i]).style.display = '';
    for (var i = 0; i < hidden.length; i++) if (stControl(hidden[i])) stControl(hidden[i]).style.display = 'none';
}
function MuestraCentimetros() { stShowUnit(['txtlenghtcm', 'txtWidhtcm', 'txtHeightcm', 'lbllenghtin', 'lblWidhtin', 'lblHeightin'], ['txtlenghtin', 'txtWidhtin', 'txtHeightin', 'lbllenghtcm', 'lblWidhtcm', 'lblHeightcm']); }
function MuestraPulgadas() { stShowUnit(['txtlenghtin', 'txtWidhtin', 'txtHeightin', 'lbllenghtcm', 'lblWidhtcm', 'lblHeightcm'], ['txtlenghtcm', 'txtWidhtcm', 'txtHeightcm', 'lbllenghtin', 'lblWidhtin', 'lblHeightin']); }
function MuestraKilos() { stShowUnit(['txtPackagekg', 'txtPreviousPackagekg', 'lblPackagelb', 'lblPreviousPackagelb'], ['txtPackagelb', 'txtPreviousPackagelb', 'lblPackagekg', 'lblPreviousPackagekg']); }
function MuestraLibras() { stShowUnit(['txtPackagelb', 'txtPreviousPackagelb', 'lblPackagekg', 'lblPreviousPackagekg'], ['txtPackagekg', 'txtPreviousPackagekg', 'lblPackagelb', 'lblPreviousPackagelb']); }
function stPageMethod(method, args, done) {
    var request = new XMLHttpRequest();
    request.open('POST', location.pathname + '/' + method, true);
    request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    request.onload = function () { if (request.status == 200) done(JSON.parse(request.responseText).d); };
    request.send(JSON.stringify(args));
}
function stShowItem(item, number, description) {
    if (!item) return;
    stControl('txtPartModel').value = item[number] || stControl('txtPartModel').value;
    if (stControl('txtPartModelDescription')) stControl('txtPartModelDescription').value = item[description] || '';
}
function collapseHeader() {
    var summary = document.querySelectorAll('[id$="HeaderData"]');
    for (var i = 0; i < summary.length; i++) summary[i].style.display = '';
}
function ocultaColumnasEdicion() {
    var buttons = document.querySelectorAll('table[id*="InvoiceItems"] [id*="Edit"], table[id*="InvoiceItems"] [id*="Delete"]');
    for (var i = 0; i < buttons.length; i++) buttons[i].style.display = 'none';
}
function OpenQuotation(idQuote) { stOpenWindow('Pag_Quote.aspx?IdQuote=' + idQuote); }
function OpenPop(idQuote) { stOpenWindow('Pag_PurchaseOrderByQuote.aspx?idQuote=' + idQuote); }
function SelectAllCheckboxes(selectAll) {
    var boxes = selectAll.closest('table').querySelectorAll('input[id*="grdChbItem"]');
    for (var i = 0; i < boxes.length; i++) { boxes[i].checked = selectAll.checked; EnableDisableTextBoxes(boxes[i]); }
}
function EnableDisableTextBoxes(checkBox) {
    var boxes = checkBox.closest('tr').querySelectorAll('input[type="text"]');
    for (var i = 0; i < boxes.length; i++) boxes[i].disabled = !checkBox.checked;
}
function IsAllChecked(checkBox) {
    var table = checkBox.closest('table'), boxes = table.querySelectorAll('input[id*="grdChbItem"]'), all = true;
    for (var i = 0; i < boxes.length; i++) all = all && boxes[i].checked;
    table.querySelector('input[id*="grdChbAll"]').checked = all;
}
function stClearWhenEmpty(txt, fields) {
    if (!stControl(txt) || stControl(txt).value != '') return;
    for (var i = 0; i < fields.length; i++) {
        var field = stControl(fields[i]);
        if (field && 'value' in field && field.tagName == 'INPUT') field.value = ''; else if (field) field.innerHTML = '';
    }
}
function RemovePart() { stClearWhenEmpty('txtPart', ['hdnPartId']); }
function RemoveModel() { stClearWhenEmpty('txtModel', ['hdnModelId']); }
function RemoveReception() { stClearWhenEmpty('txtReception', ['hdnReceptionId']); }
function removeLocation() { stClearWhenEmpty('txtLocationNumber', ['hdnLocationNumber', 'hdnDestinationId', 'lblLocationTypeData']); }
function ShowButton() {
    var buttons = document.querySelectorAll('[id$="btnSearchGLOSA"], [id$="btnSearchReference"]');
    for (var i = 0; i < buttons.length; i++) buttons[i].style.display = '';
}
function ValidateContract(idContract) { stControl('hdnAddIdContract').value = idContract; }
function stEnable(ids, enabled) {
    for (var i = 0; i < ids.length; i++) {
        var fields = document.querySelectorAll('[id$="' + ids[i] + '"]');
        for (var j = 0; j < fields.length; j++) fields[j].disabled = !enabled;
    }
}
function updatelabelss(idTransportType, refresh) {
    var types = document.querySelectorAll('select[id*="TipoTransporte"], select[id*="TransportType"]');
    for (var i = 0; i < types.length; i++) types[i].value = idTransportType;
}
var grdPurchaseInvoice = {
    getRecordsIds: function () {
        var rows = document.querySelector('table[id$="grdPurchaseInvoice"]').rows, ids = [];
        for (var i = 0; i < rows.length; i++) {
            if (!rows[i].id) rows[i].id = 'grdPurchaseInvoice_record' + i;
            if (rows[i].cells.length > 7) ids.push(rows[i].id);
        }
        return ids.join(',');
    }
};

// Mono's form submit (WebForm_OnSubmit) calls window.ValidatorOnSubmit, which Mono defines only after the page's startup
// scripts: a startup script that posts back (a confirm's __doPostBack) stopped on it. Until then nothing is validated, as on
// ASP.NET, where validation is active only once the validators' startup script has run.
window.ValidatorOnSubmit = function () { return true; };

// Mono's validators' script has no ValidatorValidate, which ASP.NET's has and a control's change calls to check its own
// validator at once (MonthYearSelector's month): it checks that validator as Mono's Page_ClientValidate checks each.
window.ValidatorValidate = window.ValidatorValidate || function (vo, group) {
    if (!vo || typeof vo.evaluationfunction != 'function') return;
    if (vo._enabled === false || !IsValidationGroupMatch(vo, group)) { ValidatorSucceeded(vo); vo._isvalid = true; }
    else vo._isvalid = vo.evaluationfunction.call(window, vo);
};

// The partial postbacks' script loader (MicrosoftAjax.js of Mono's ScriptManager) takes every browser whose user agent
// names Safari (Chrome, Edge) for the old Safari that ran no load event on scripts, and so handles each script a partial
// update loads twice: the second time finds no task ("Cannot read properties of null (reading '_notified')"). Those
// browsers run the load event: they are told apart from that Safari once the page's scripts have loaded.
document.addEventListener('DOMContentLoaded', function () {
    if (window.Sys && Sys.Browser && Sys.Browser.agent === Sys.Browser.Safari) Sys.Browser.agent = Sys.Browser.WebKit = {};
});
