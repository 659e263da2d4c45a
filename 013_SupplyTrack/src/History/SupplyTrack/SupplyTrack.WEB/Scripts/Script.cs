using System;
using System.Text;

namespace SupplyTrack.WEB.Scripts
{
    /// <summary>
    /// Summary description for Script.
    /// </summary>
    public class Script
    {
        /// <summary>
        /// Open PopUp Window Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// <returns>Script Code</returns>
        public string OpenPopUpWindow(string functionName, string window, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function "+ functionName +"(){");
            sb.AppendLine("window.open('"+ window +"', 'MyOpenWindow"+functionName+"', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width="+windowWidth+",height="+windowHeight+"');}");
            return sb.ToString();	
        }



        /// <summary>
        /// Open PopUp Window Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// <returns>Script Code</returns>
        public string OpenPopUpWindow(string functionName, string window, string controlClientId, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();	
            sb.AppendLine("function "+ functionName +"(){");
            sb.AppendLine("window.open('"+ window +"?controlClientId="+controlClientId+"', 'MyOpenWindow"+functionName+"', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width="+windowWidth+",height="+windowHeight+"');}");
            return sb.ToString();	
        }


        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="parameters">ControlClientId</param>
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowWithParameters(string functionName, string window, string controlClientId, string parameters, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();	
            sb.AppendLine("function "+ functionName +"(){");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + parameters + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            return sb.ToString();	
        }


        
        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="filterParam"> Filterparam</param>        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        
        /// <returns>Script Code</returns>
        public string OpenPopUpWindow(string functionName, string window, string controlClientId, string filterParam, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("if (document.getElementById('" + filterParam + "').value != '')");
            sb.AppendLine("{var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParam + "').value;");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + "&filterParam=' + escape(filterparam), 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + window + "?controlClientId=" + controlClientId + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}}");
            return sb.ToString();
        }



        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="filterParam"> Filterparam</param>    
        /// <param name="Param"> Param</param>   
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        
        /// <returns>Script Code</returns>
        public string OpenPopUpWindow(string functionName, string window, string controlClientId, string filterParam, string Param, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("if (document.getElementById('" + filterParam + "').value != '')");
            sb.AppendLine("{var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParam + "').value;");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + "&Param=" + Param + "&filterParam=' + filterparam, 'MyOpenWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + window + "?controlClientId=" + controlClientId + "&Param=" + Param + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}}");
            return sb.ToString();
        }


        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="filterParameter"> Filterparam</param>    
        /// <param name="Param"> Param</param>   
        /// <param name="controlParameter"> ControlParam</param>   
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        
        /// <returns>Script Code</returns>
        public string OpenPopUpWindow(string functionName, string window, string controlClientId, string filterParameter, string Param, string controlParameter, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("var controlparam;");
            sb.AppendLine("if (document.getElementById('" + filterParameter + "').value != ''){");
            sb.AppendLine("var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParameter + "').value;");

            sb.AppendLine("if (document.getElementById('" + controlParameter + "').value != ''){");
            sb.AppendLine("controlparam = document.getElementById('" + controlParameter + "').value;");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + "&Param=" + Param + "&filterParam=' + filterparam + '&Param2=' + controlparam, 'MyOpenWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + window + "?controlClientId=" + controlClientId + "&Param=" + Param + "&filterParam=' + filterparam, 'MyOpenWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("}else{");
            sb.AppendLine("if (document.getElementById('" + controlParameter + "').value != ''){");
            sb.AppendLine("controlparam = document.getElementById('" + controlParameter + "').value;");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + "&Param=" + Param + "&Param2=' + controlparam, 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + window + "?controlClientId=" + controlClientId + "&Param=" + Param + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}}}");

            return sb.ToString();
        }

        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="filterParam"> Filterparam</param>  
        /// <param name="requiredControlClientId"> </param>   
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowWithRequiredValue(string functionName, string window, string controlClientId, string filterParam, string requiredControlClientId, string abortedMessage, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            string abortedMessageDef = (abortedMessage.Equals(string.Empty)) ? "Invalid Option" : abortedMessage;
            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("if (document.getElementById('" + requiredControlClientId + "').value == ''||document.getElementById('" + requiredControlClientId + @"').value =='__/__/____' || document.getElementById('" + requiredControlClientId + "').value == '-1' ){alert('" + abortedMessageDef + "'); return;}");
            sb.AppendLine("var required = document.getElementById('" + requiredControlClientId + "').value;");
            sb.AppendLine("if ('" + filterParam + @"' != '' && document.getElementById('" + filterParam + "').value != '')");
            sb.AppendLine("{var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParam + "').value;");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + "&filterParam=' + filterparam + '&val=' + required, 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + window + "?controlClientId=" + controlClientId + "&val=' + required, 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}}");
            return sb.ToString();
        }

        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="filterParam"> Filterparam</param>  
        /// <param name="requiredControlClientId"> </param>   
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// 
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowWithRequiredValueWithParams(string functionName, string window, string controlClientId, string filterParam, string requiredControlClientId, string abortedMessage, string parameters, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            string abortedMessageDef = (abortedMessage.Equals(string.Empty)) ? "Invalid Option" : abortedMessage;
            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("if (document.getElementById('" + requiredControlClientId + "').value == ''||document.getElementById('" + requiredControlClientId + @"').value =='__/__/____' || document.getElementById('" + requiredControlClientId + "').value == '-1' ){alert('" + abortedMessageDef + "'); return;}");
            sb.AppendLine("var required = document.getElementById('" + requiredControlClientId + "').value;");
            sb.AppendLine("if ('" + filterParam + @"' != '' && document.getElementById('" + filterParam + "').value != '')");
            sb.AppendLine("{var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParam + "').value;");
            sb.AppendLine("window.open('" + window + "?controlClientId=" + controlClientId + "&filterParam=' + filterparam + '&val=' + required + '" + parameters + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + window + "?controlClientId=" + controlClientId + "&val=' + required + '" + parameters + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}}");
            return sb.ToString();
        }


        /// <summary>
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="requiredControlClientId"> </param>   
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// 
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowWithRequiredValue(string functionName, string window, string requiredControlClientId, string abortedMessage,  int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            string abortedMessageDef = (abortedMessage.Equals(string.Empty)) ? "Invalid Option" : abortedMessage;
            sb.AppendLine("function " + functionName + "(){");

            sb.AppendLine("if (document.getElementById('" + requiredControlClientId.Split('~')[0] + "').value == ''){alert('" + abortedMessageDef + "'); return;}");
            sb.AppendLine("window.open('" + window + "?value=' + document.getElementById('" + requiredControlClientId.Split('~')[0] + @"').value" + ((requiredControlClientId.Split('~').Length > 1) ? " + '" + requiredControlClientId.Split('~')[1] + "'" : "") + @" , 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            return sb.ToString();
        }
        /// <summary>
        /// Open PopUp Window Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="window">Window Name</param>
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowWithoutQuotes(string functionName, string window, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("window.open(" + window + ", 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            return sb.ToString();
        }
        /// <summary>
        /// Open PopUp Window Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowUnknowUrl(string functionName, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function " + functionName + "(url){");
            sb.AppendLine("window.open(url, 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            return sb.ToString();
        }

        /// <summary>
        /// Establece el script para el evento onSelectRecordGridObout
        /// </summary>
        /// <param name="controlClientId"> Nombre del control </param>
        /// <param name="fieldId"> Nombre del campo del grid que se desea obtener </param>
        /// <returns></returns>
        public string onSelectRecordGridObout(string controlClientId, string fieldId)
        {
            controlClientId = controlClientId.Replace("_","$");
            StringBuilder sb = new StringBuilder();
            string[] fldIds = fieldId.Split(',');

            sb.AppendLine("function onSelectRecordGridObout(arrSelectedRecords){");
            sb.AppendLine("var parId;");

            sb.AppendLine("for(var i=0; i<arrSelectedRecords.length;i++){");
            sb.AppendLine("var record = arrSelectedRecords[i];");
            sb.AppendLine("parId = record." + fldIds[0] + ";}");

            if (fldIds.Length == 1)
                sb.AppendLine("window.opener.__doPostBack('" + controlClientId + "', parId);");
            else 
                sb.AppendLine("window.opener.__doPostBack('" + controlClientId + "', parId + ',1' );");

            sb.AppendLine("window.close();}");
            return sb.ToString();
        }

        public string onSelectedRecord(string controlClientId, string fieldId1, string fieldId2)
        {
            controlClientId = controlClientId.Replace("_", "$");
            StringBuilder sb = new StringBuilder();


            sb.AppendLine("function onSelectedRecord(arrSelectedRecords){");
            sb.AppendLine("var parId1;");
            sb.AppendLine("var parId2;");

            sb.AppendLine("for(var i=0; i<arrSelectedRecords.length;i++){");
            sb.AppendLine("var record = arrSelectedRecords[i];");
            sb.AppendLine("parId1 = record."+ fieldId1 +";");
            sb.AppendLine("parId2 = record." + fieldId2 + ";}");

            sb.AppendLine("window.opener.__doPostBack('" + controlClientId + "', parId1+','+parId2 );");
            sb.AppendLine("window.close();}");
            return sb.ToString();
        }


        /// <summary>
        /// Abre la pagina Parte si el valor del control controlPartModel es "P", o la pagina Modelo si es "M"
        /// Open PopUp Window With Parameters Function
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <param name="windowPart">Window Name Part</param>
        /// <param name="windowModel">Window Name Model</param>
        /// <param name="controlClientId">ControlClientId</param>
        /// <param name="filterParam"> Filterparam</param>        /// <param name="windowWidth">Window Width</param>
        /// <param name="windowHeight">Window Height</param>
        /// <returns>Script Code</returns>
        public string OpenPopUpWindowPartModel(string functionName, string windowPart, string windowModel, string controlClientId,
                                               string controlPartModel, string filterParam, int windowWidth, int windowHeight)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("if (document.getElementById('" + controlPartModel + "').value == 'P')");
            sb.AppendLine("{if (document.getElementById('" + filterParam + "').value != '')");
            sb.AppendLine("{var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParam + "').value;");
            sb.AppendLine("window.open('" + windowPart + "?controlClientId=" + controlClientId + "&filterParam=' + filterparam, 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}");
            sb.AppendLine("else{window.open('" + windowPart + "?controlClientId=" + controlClientId + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=" + windowWidth + ",height=" + windowHeight + "');}}");
            sb.AppendLine("else{if (document.getElementById('" + controlPartModel + "').value == 'M')");
            sb.AppendLine("{if (document.getElementById('" + filterParam + "').value != '')");
            sb.AppendLine("{var filterparam;");
            sb.AppendLine("filterparam = document.getElementById('" + filterParam + "').value;");
            sb.AppendLine("window.open('" + windowModel + "?controlClientId=" + controlClientId + "&filterParam=' + filterparam, 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=670,height=550');");
            sb.AppendLine("}else{");
            sb.AppendLine("window.open('" + windowModel + "?controlClientId=" + controlClientId + "', 'MyOpenWindow" + functionName + "', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=670,height=550');}}}}");
            return sb.ToString();
        }

        /// <summary>
        /// El metodo evita que se dispare un evento por la propagacion del mismo. 
        /// </summary>
        /// <returns>
        /// </returns>
        public string stopEventPropagation()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function stopEventPropagation(e){if(!e){e=window.event;}");
            sb.AppendLine("if(!e){return false;}e.cancelBubble=true;if(e.stopPropagation){e.stopPropagation();}}");
            return sb.ToString();
        }


        /// <summary>
        /// El metodo vuelve inhabilitada la seleccion de un conjunto de celdas de un control grid
        /// </summary>
        /// <returns>
        /// </returns>
        public string DisableSelectOnGridCells(string functionName, string gridName, int[] arrCells)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function " + functionName + "() {");
            sb.AppendLine("var sRecordsIds = " + gridName + ".getRecordsIds();");
            sb.AppendLine("var arrRecordsIds = sRecordsIds.split(',');");
            sb.AppendLine("for(var i=0; i<arrRecordsIds.length; i++) {");
            sb.AppendLine("var oRecord = document.getElementById(arrRecordsIds[i]);");
            sb.AppendLine("if(oRecord!=null) {");
            foreach (int iCell in arrCells)
            {
                sb.AppendLine("oRecord.cells[" + iCell + "].onmousedown = function(e) {stopEventPropagation(e);};");
                sb.AppendLine("oRecord.cells[" + iCell + "].onclick = function(e) {stopEventPropagation(e);};");
            }
            sb.AppendLine("}}}");
            return sb.ToString();
        }


        // Acoplo para que el evento onload asignado acepte varios eventos
        // el evento generico se mandara como parametro, en la llamada del escript
        /// <summary>
        /// El metodo permite asignar varios eventos al efecto onload de una página web
        /// </summary>
        /// <returns>
        /// </returns>
        public string AssignEventOnLoad(string eventHandlerName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var oldonload = window.onload;");
            sb.AppendLine("if (typeof window.onload != 'function') {");
            sb.AppendLine("window.onload = " + eventHandlerName + ";");
            sb.AppendLine("}else{window.onload = function(){if (oldonload){oldonload();}");
            sb.AppendLine(eventHandlerName + "();}}");
            return sb.ToString();
        }


        /// <summary>
        ///    Open form Documento Transporte
        /// </summary>
        /// <param name="functionName">FunctionName</param>
        /// <returns>Script Code</returns>
        public string RedirectCarrierDocument(string functionName, bool purchase, bool NewDocument, string idInvoiceName, string idDestionationLocationName, string idCurrencyName, string idCarrierName, string idSupplierName, string idCustomerName, string idCustomerLocationName)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("var idinvoice = document.getElementById('" + idInvoiceName + "').value");
            sb.AppendLine("var idubicaciondestino = document.getElementById('" + idDestionationLocationName + "').value;");
            sb.AppendLine("var idmoneda = document.getElementById('" + idCurrencyName + "').value;");
            sb.AppendLine("var idtransportista = document.getElementById('" + idCarrierName + "').value;");
            sb.AppendLine("var idproveedor = document.getElementById('" + idSupplierName + "').value;");
            sb.AppendLine("var idcliente = document.getElementById('" + idCustomerName + "').value;");
            sb.AppendLine("var idubicacionrec = document.getElementById('" + idCustomerLocationName + "').value;");
            sb.AppendLine("location.href = '../../formas/ConsultarDocumentoTransporte.aspx?Tipo=" + (purchase ? "Compra" : "Venta") + "&Opcion=" + (NewDocument ? "Nuevo" : "Consultar") + "&IdFactura='+idinvoice+'&IdUbicacionDestino='+idubicaciondestino+'&IdMoneda='+idmoneda+'&IdTransportista='+idtransportista+'&IdProveedor='+idproveedor+'&IdCliente='+idcliente+'&IdUbicacionRec='+idubicacionrec;}");

            return sb.ToString();
        }
        
        public string RedirectCarrierDocument(string functionName, bool purchase, bool NewDocument, string idInvoiceName, string idDestionationLocationName, string idCurrencyName, string idCarrierName, string idSupplierName, string idCustomerName, string idCustomerLocationName, string idSupplierLocationName)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("var idinvoice = document.getElementById('" + idInvoiceName + "').value");
            sb.AppendLine("var idubicaciondestino = document.getElementById('" + idDestionationLocationName + "').value;");
            sb.AppendLine("var idmoneda = document.getElementById('" + idCurrencyName + "').value;");
            sb.AppendLine("var idtransportista = document.getElementById('" + idCarrierName + "').value;");
            sb.AppendLine("var idproveedor = document.getElementById('" + idSupplierName + "').value;");
            sb.AppendLine("var idcliente = document.getElementById('" + idCustomerName + "').value;");
            sb.AppendLine("var idubicacionrec = document.getElementById('" + idCustomerLocationName + "').value;");
            sb.AppendLine("var idubicacionemb = document.getElementById('" + idSupplierLocationName + "').value;");
            sb.AppendLine("location.href = '../../formas/ConsultarDocumentoTransporte.aspx?Tipo=" + (purchase ? "Compra" : "Venta") + "&Opcion=" + (NewDocument ? "Nuevo" : "Consultar") + "&IdFactura='+idinvoice+'&IdUbicacionDestino='+idubicaciondestino+'&IdMoneda='+idmoneda+'&IdTransportista='+idtransportista+'&IdProveedor='+idproveedor+'&IdCliente='+idcliente+'&IdUbicacionRec='+idubicacionrec+'&IdUbicacionEmb='+idubicacionemb;}");

            return sb.ToString();
        }



        /// <summary>
        /// Script to select Order Id Row from purchase order page grid
        /// </summary>
        /// <param name="functionName">Name of the function</param>
        /// <param name="idOrder">Order Id</param>
        /// <returns>Script</returns>
        public string SelectOrderItems(string functionName, string idOrder)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("window.onload = function " + functionName + "(){");
            sb.AppendLine("grdPurchaseOrders.addFilterCriteria('IdOrden', OboutGridFilterCriteria.EqualTo, '" + idOrder.ToString() + "'); ");
            sb.AppendLine("grdPurchaseOrders.executeFilter();");
            sb.AppendLine("grdPurchaseOrders.hideFilter();");
            sb.AppendLine("grdPurchaseOrders.selectRecord(0);};");

            return sb.ToString();
        }

        /// <summary>
        /// Script To Count Serial Numbers.
        /// </summary>
        /// <param name="functionName">Name of the function</param>
        /// <returns>Script</returns>
        public string CountSerialNumbers(string functionName, string txtSerialNumbers, string lblSerialNumbersMessage)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("function " + functionName + "(){");
            sb.AppendLine("var serialNumbers = trim(document.getElementById('" + txtSerialNumbers + "').value);");
            sb.AppendLine("var serialNumbersCounter = 0;");
            sb.AppendLine("if (serialNumbers != ''){");
            sb.AppendLine("var arrSerialNumbers = serialNumbers.split('\\r\\n');");
            sb.AppendLine("var i = 0;");
            sb.AppendLine("while (arrSerialNumbers[i] != null){");
            sb.AppendLine("if (trim(arrSerialNumbers[i]) != ''){");
            sb.AppendLine("serialNumbersCounter++;}");
            sb.AppendLine("i++;}}");
            sb.AppendLine("document.getElementById('" + lblSerialNumbersMessage + "').innerHTML = '(Count = ' + serialNumbersCounter + ')';}");

            return sb.ToString();
        }

        /// <summary>
        /// Return a code to open a invoice form with its id in a popup window.
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <returns>invoice popup code</returns>
        public static string InvoicePopUpLink(int idInvoice)
        {
            return "window.open('../../formas/Facturas.aspx?IdFactura=" + idInvoice.ToString() + "&Menu=0&Desactivar=1', 'invoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }


        /// <summary>
        /// Return a code to open a invoice form with its id in a popup window.
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <returns>invoice popup code</returns>
        public static string SCMInvoicePopUpLink(int idInvoice)
        {
            return "window.open('../../formas/Facturas.aspx?IdFactura=" + idInvoice.ToString() + "&TipoFactura=S&Menu=0&Desactivar=1', 'scmInvoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open a invoice form with its extra charges id in a popup window.
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <returns>invoice popup code</returns>
        public static string SCMInvoiceExtraChargesPopUpLink(int idInvoice)
        {
            return "window.open('../../formas/Facturas.aspx?IdFactura=" + idInvoice.ToString() + "&TipoFactura=SXC&Menu=0&Desactivar=1', 'scmInvoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open a invoice form with its id in a popup window.
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <returns>invoice popup code</returns>
        public static string SCMInvoicePopUpLink(int idInvoice, string path)
        {
            return "window.open('" + path + "formas/Facturas.aspx?IdFactura=" + idInvoice.ToString() + "&TipoFactura=S&Menu=0&Desactivar=1', 'scmInvoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }


        /// <summary>
        /// Return a code to open a insurance form with its id in a popup window.
        /// </summary>
        /// <param name="idInsurance">Insurance Id</param>
        /// <returns>insurance popup code</returns>
        public static string InsurancePopUpLink(int idInsurance)
        {
            return "window.open('Pag_AddInsurance.aspx?InsuranceKey=" + idInsurance.ToString() + "&MasterType=pop&ReadOnly=1', 'insuranceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open a BL form with its id in a popup window.
        /// </summary>
        /// <param name="idBL">BL Id</param>
        /// <returns>BL popup code</returns>
        public static string BLPopUpLink(int idBL)
        {
            return "window.open('../../formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + idBL.ToString() + "&Menu=0&Desactivar=1', 'blWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open a reception form with its id in a popup window.
        /// </summary>
        /// <param name="idReception">Reception Id</param>
        /// <returns>Reception popup code</returns>
        public static string ReceptionPopUpLink(int idReception)
        {
            return "window.open('Pag_WMSReception.aspx?IdReception=" + idReception.ToString() + "&MasterType=pop&ReadOnly=1', 'receptionWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open an import/export document form with its id in a popup window.
        /// </summary>
        /// <param name="idDocument">Document Id</param>
        /// <returns>Document popup code</returns>
        public static string ImportExportDocumentPopUpLink(int idDocument)
        {
            return "window.open('../../formas/Prepedimento.aspx?IdPrepedimento=" + idDocument.ToString() + "&OcultarCampos=1', 'pedimentoWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a popup windows code for Landed Cost Detail Chart 
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <param name="idInvoiceDetail">Invoice detail Id</param>
        /// <param name="calculationMethod">Calculation method</param>
        /// <returns>popup windows code</returns>
        public static string LandedCostDetailChartPopUpLink(int idInvoice, int idInvoiceDetail, string calculationMethod, string purchase)
        {
            return "window.open('Pop_LandedCostDetailChart.aspx?IdInvoice=" + idInvoice.ToString() + "&IdInvoiceDetail=" + idInvoiceDetail.ToString() + "&CalculationMethod=" + calculationMethod + "&Purchase=" + purchase + "', 'landedCostDetailChartWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=850,height=600'); return false;";
        }

        /// <summary>
        /// Return a popup windows code for Landed Cost Detail Chart Concept
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <param name="idInvoiceDetail">Invoice detail Id</param>
        /// <param name="calculationMethod">Calculation method</param>
        /// <returns>popup windows code</returns>
        public static string LandedCostDetailChartConceptPopUpLink(int idInvoice, int idInvoiceDetail, string calculationMethod, string purchase)
        {
            return "window.open('Pop_LandedCostDetailChartConcept.aspx?IdInvoice=" + idInvoice.ToString() + "&IdInvoiceDetail=" + idInvoiceDetail.ToString() + "&CalculationMethod=" + calculationMethod + "&Purchase=" + purchase + "', 'landedCostDetailChartWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=850,height=600'); return false;";
        }

        /// <summary>
        /// Return a popup windows code for Release charts
        /// </summary>
        /// <param name="idRelease">Release Id</param>
        /// <param name="type">Release type (I - Input / O - Out)</param>
        /// <param name="showDemandVariation">Determines if the demand variation switch should be on</param>
        /// <returns>popup windows code</returns>
        public static string ReleaseChartsPopUpLink(int idRelease, char type, bool showDemandVariation)
        {
            return "window.open('Pop_ReleaseCharts.aspx?IdRelease=" + idRelease.ToString() + "&ReleaseType=" + type + "&ShowDemandVariation=" + showDemandVariation + "', 'ReleaseCharts', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
        }

        /// <summary>
        /// Return a popup windows code for Cargo Release charts
        /// </summary>
        /// <param name="idCargoRelease">Release Id</param>
        /// <returns>popup windows code</returns>
        public static string CargoReleasePopUpLink(int idCargoRelease)
        {
            return "window.open('Pag_AddCargoRelease.aspx?idCargoRelease=" + idCargoRelease + "&MasterType=pop&ReadOnly=1', 'cargoreleaseWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
        }

        /// <summary>
        /// Return a code to open a part/model form with its id in a popup window.
        /// </summary>
        /// <param name="idPartModel">Part/Model Id</param>
        /// <returns>Part/Model popup code</returns>
        public static string PartModelPopUpLink(int idPartModel)
        {
            return "window.open('../../formas/Partes.aspx?IdParte=" + idPartModel.ToString() + "', 'partModelWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open a BL form with its id in a popup window.
        /// </summary>
        /// <param name="idBlMaster">BL Master Id</param>
        /// <returns>BL Master popup code</returns>
        public static string BLMasterPopUpLink(int idBlMaster)
        {
            return "window.open('Pag_AddBLMaster.aspx?IdBlMaster=" + idBlMaster.ToString() + "&MasterType=pop&ReadOnly=1', 'blMasterWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }
        /// <summary>
        /// Return a code to open a YMS Reception form with its id in a popup window.
        /// </summary>
        /// <param name="idReception">YMS Reception Id</param>
        /// <returns>YMS Reception popup code</returns>
        public static string YMSReceptionPopUpLink(int idReception)
        {
            return "window.open('Pag_AddYMSReception.aspx?idreception=" + idReception.ToString() + "&MasterType=pop&ReadOnly=1', 'yMSReceptionWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }
        /// <summary>
        /// Return a code to open the shipping schedule form of a max/min location configuration in a popup window.
        /// </summary>
        /// <param name="idRelMaxMinConfigLocation">Max/Min location configuration Id</param>
        /// <returns>popup code</returns>
        public static string ShippingSchedulePopUpLink(int idRelMaxMinConfigLocation)
        {
            return "window.open('Pop_AddShippingShedule.aspx?IdRelMaxMinConfigLocation=" + idRelMaxMinConfigLocation.ToString() + "', 'shippingScheduleWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=400'); return false;";
        }
        /// <summary>
        /// Return a code to open the Max/Min enent confirmation with its id in a popup window.
        ///  Path: is the path of the master page where the script´will be called. The path
        ///        starts from the web directory. The path has to finish with the '/' caracter
        /// </summary>
        /// <param name="idMaxMinEvent">Enent Id</param>
        /// <returns>popup code</returns>
        public static string MaxMinEventPopUpLink(int idMaxMinEvent, string path)
        {
            return "window.open('" + path + "web/forms/Pag_MaxMinConfirmation.aspx?Id=" + idMaxMinEvent.ToString() + "&MasterType=pop', 'scmInvoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }

        /// <summary>
        /// Return a code to open a Packing Setings popup window.
        /// </summary>
        /// <param name="idPartModel">Id Part/Model</param>
        /// <param name="idSupplierCustomer">Id Supplier/Customer</param>
        /// <param name="Supplier">true=Supplier / false=Customer</param>
        /// <returns>popup windows code</returns>
        public static string PackingSettingsPopUpLink(int idPartModel, int idSupplierCustomer, bool Supplier)
        {
            if (Supplier)
                return "window.open('Pop_AddPackingSettings.aspx?IdPart=" + idPartModel.ToString() + "&IdSupplier="
                    + idSupplierCustomer.ToString() + "&MasterType=pop', 'scmInvoiceWindow'"
                    + ", 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
            else
                return "window.open('Pop_AddPackingSettings.aspx?IdModel=" + idPartModel.ToString() + "&IdCustomer="
                    + idSupplierCustomer.ToString() + "&MasterType=pop', 'scmInvoiceWindow'"
                    + ", 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
        }
    }
}
