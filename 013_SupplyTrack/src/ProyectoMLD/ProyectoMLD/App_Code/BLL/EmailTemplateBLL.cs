/*
 * Builds ready-to-send email bodies from stored templates. Each builder loads a template by code,
 * fills its Replacements with rows of placeholder, value and an encode-HTML flag, and then has
 * generateInnerContent pass Text and Replacements through replace, writing the result back into
 * Text. GetBodyPortEntry gathers port-entry, shipment, user, location, invoice, carrier, transport
 * and document-audit data into these values. Whether the subject contains "ENTRADA A PUERTO" picks
 * Spanish or English throughout that method. The two FTP builders fill a short template and wrap
 * any failure with a step counter. PlainToHtml escapes the values that are flagged for encoding.
 */
using System.Collections.Generic;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Text;
using System.Data.SqlClient;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using System;



namespace SupplyTrack.BLL
{
    public class EmailTemplateBLL : GenericBLL<EmailTemplateMLD, EmailTemplateDAL, int, EmailTemplateMLD>
    {


        /// <summary>
        /// One DAL instance per BLL object, used by the two template lookups below.
        /// </summary>
        EmailTemplateDAL objEmailTemplateDAL = new EmailTemplateDAL();

        public EmailTemplateBLL(LoginInfo li)
            : base(li)
        {
        }

        public EmailTemplateMLD SelectEmailTemplateMLDById(int idEmailTemplateMLD)
        {
            return objEmailTemplateDAL.SelectEmailTemplateById(idEmailTemplateMLD);
        }
        
        public EmailTemplateMLD SelectEmailTemplateMLDByCode(string name)
        {
            return objEmailTemplateDAL.SelectEmailTemplateByCode(name);
        }

        /// <summary>
        /// Needs the inherited li to be set, since every helper BLL and the sender lookup use it.
        /// The subject both fills #Subject# and decides the language: it chooses the template, the
        /// culture of the transport-type and audit lookups, and the Spanish or English labels in
        /// the document table.
        /// </summary>
        public EmailTemplateMLD GetBodyPortEntry(int idPortEntry, int idShipmentTrafico, string subject, string to)
        {
            PortEntryBLL objPortEntryBLL = new PortEntryBLL(li);
            PortEntry objPortEntry = new PortEntry();

            ShipmentTraficoBLL objShipmentTraficoBLL = new ShipmentTraficoBLL(li);
            ShipmentTrafico objShipmentTrafico = new ShipmentTrafico();


            objPortEntry = objPortEntryBLL.SelectPortEntryById(idPortEntry);
            objShipmentTrafico = objShipmentTraficoBLL.SelectShipmentByID(idShipmentTrafico);

            //Solo el nombre del usuario que envia el email
            UserBLL objUserBLL = new UserBLL(li);
            SupplyTrack.Objects.User ouser = new SupplyTrack.Objects.User();
            // The sender is the logged-in user found by login, while the receiver is looked up by
            // the port entry's IdReceivedBy.
            ouser = objUserBLL.Select(li.Login);

            //Obtener el nombre del usuario (Receibed by), busca en cf.user por medio del IdUser
            SupplyTrack.Objects.User ouserReceived = new SupplyTrack.Objects.User();
            ouserReceived = objUserBLL.Select(objPortEntry.IdReceivedBy);


            string connectionString = ApplicationSettings.ConnectionString;
            string location = string.Empty;


            /* -----------------------------------------------INICIALIZA LA OBTENCION DE DATOS*/


            DataTable dtUbicacionAgente = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(connectionString, Objects.LoginInfo.CurrentLoginInfo.IdCompany, objShipmentTrafico.IdOfficeLocation, "", int.MinValue, Objects.LoginInfo.CurrentLoginInfo.Culture).Tables[0];

            // Location text is RazonSocial followed by city and state in parentheses, taken from
            // the first row only; for example RazonSocial "A", Ciudad "B", Estado "C" gives "A (B
            // C)". With no rows it stays empty.
            if (dtUbicacionAgente.Rows.Count > 0) { location = dtUbicacionAgente.Rows[0]["RazonSocial"].ToString() + " (" + dtUbicacionAgente.Rows[0]["Ciudad"].ToString() + " " + dtUbicacionAgente.Rows[0]["Estado"].ToString() + ")"; }

            InvoiceXShipmentTraficoBLL objInvoiceXShipmentTraficoBLL = new InvoiceXShipmentTraficoBLL(li);
            IList<InvoiceXShipmentTrafico> lstInvoiceXShipmentTrafico = objInvoiceXShipmentTraficoBLL.SelectInvoiceXShipmentTraficoByShipmentTrafico(idShipmentTrafico);

            FacturaBLL objFactura2BLL = new FacturaBLL(li);
            SupplyTrack.Objects.Factura objFactura2 = new SupplyTrack.Objects.Factura();
            string RazonSocialCliente = string.Empty;
            string RazonSocialProveedor = string.Empty;
            // Customer and supplier names come only from the first invoice linked to the shipment;
            // with no linked invoices both placeholders stay empty.
            if (lstInvoiceXShipmentTrafico.Count > 0)
            {
                objFactura2 = objFactura2BLL.SelectfacturaById(lstInvoiceXShipmentTrafico[0].IdInvoice);

                dtUbicacionAgente = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(connectionString, Objects.LoginInfo.CurrentLoginInfo.IdCompany, objFactura2.IdUbicacionCliente, "", objFactura2.IdCliente, Objects.LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                if (dtUbicacionAgente.Rows.Count > 0)
                {
                    RazonSocialCliente = dtUbicacionAgente.Rows[0]["RazonSocial"].ToString();
                }
                dtUbicacionAgente = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(connectionString, Objects.LoginInfo.CurrentLoginInfo.IdCompany, objFactura2.IdUbicacionProveedor, "", objFactura2.IdProveedor, Objects.LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                // This lookup only gates the supplier branch; its RazonSocial is not used, because
                // the supplier is worked out from the shipment's merchandise rows instead.
                if (dtUbicacionAgente.Rows.Count > 0)
                {
                    bool MultipleProveedor = false;

                    InvoiceMerchandiseTraficoBLL invArchivoExpediente = new InvoiceMerchandiseTraficoBLL(li);
                    SqlParameter[] oParam = new SqlParameter[2];
                    oParam[0] = new SqlParameter("@IdShipmentTrafico", idShipmentTrafico);


                    oParam[1] = new SqlParameter("@Culture", li.Culture);

                    DataSet oData = invArchivoExpediente.SelectShipmentTraficoMerchandise(oParam);
                    string IdsProveedor = string.Empty;
                    // For each merchandise row, the first space-separated token of NumeroFactura
                    // is used to find an invoice, and its supplier id is added once to a
                    // ";"-terminated list. Prefixing ";" before Contains stops "2;" from matching
                    // inside "12;"; for example suppliers 5, 7, 5 give "5;7;".
                    foreach (DataRow dr in oData.Tables[0].Rows)
                    {

                        FacturaBLL objFacturaBLL = new FacturaBLL(li);
                        string[] pedimentos = dr["NumeroFactura"].ToString().Split(' ');

                        SupplyTrack.Objects.Factura objFactura = objFacturaBLL.SelectFacturaNumerofactura(pedimentos[0]);
                        if (!(";" + IdsProveedor).Contains(";" + objFactura.IdProveedor.ToString() + ";"))
                        {
                            IdsProveedor = IdsProveedor + objFactura.IdProveedor.ToString() + ";";

                        }

                    }
                    // Splitting "5;" gives two parts (the id and an empty tail) and "5;7;" gives
                    // three, so more than two parts means more than one distinct supplier; an
                    // empty list splits into one part and takes the single-supplier path.
                    if (IdsProveedor.Split(';').ToList().Count > 2)
                    {
                        MultipleProveedor = true;
                    }
                    // Single supplier: a second pass records the invoice id of the first row whose
                    // supplier is not yet in the plain string, which here is the first row's
                    // invoice, and that invoice's supplier location supplies the name.
                    if (MultipleProveedor == false)
                    {
                        int idfactura = 0;
                        IdsProveedor = string.Empty;
                        FacturaBLL objFacturaBLL = new FacturaBLL(li);
                        foreach (DataRow dr in oData.Tables[0].Rows)
                        {
                            string[] pedimentos = dr["NumeroFactura"].ToString().Split(' ');

                            SupplyTrack.Objects.Factura objFactura = objFacturaBLL.SelectFacturaNumerofactura(pedimentos[0]);
                            if (!IdsProveedor.Contains(objFactura.IdProveedor.ToString()))
                            {
                                IdsProveedor += objFactura.IdProveedor.ToString();
                                idfactura = objFactura.IdFactura;
                            }
                        }
                        objFactura2 = objFactura2BLL.SelectfacturaById(idfactura);

                        DataTable dtUbicacionProveedor = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(connectionString, Objects.LoginInfo.CurrentLoginInfo.IdCompany, objFactura2.IdUbicacionProveedor, "", objFactura2.IdProveedor, li.Culture).Tables[0];
                        RazonSocialProveedor = dtUbicacionProveedor.Rows[0]["RazonSocial"].ToString();
                    }
                    else
                    {
                        // With several suppliers the localized "Various" text is shown instead of
                        // a name.
                        RazonSocialProveedor = Resources.SupplyTrack.Various;
                    }
                }
            }

            string opType = string.Empty;

            // 'I' gives the inbound label; any other value gives outbound.
            opType = (objShipmentTrafico.OperationType == 'I') ? Resources.SupplyTrack.Inbound : Resources.SupplyTrack.Outbound;

            ShipmentTraficoPEPOBLL objShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(li);
            ShipmentTraficoPEPO objShipmentTraficoPEPO = new ShipmentTraficoPEPO();


            string HouseBill = string.Empty;
            string MasterBill = string.Empty;
            string Carrier = string.Empty;
            string TransportType = string.Empty;

            objShipmentTraficoPEPO = objShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico);

            // The PEPO record supplies the carrier name, resolved through EntidadBLL only when
            // IdCarrier has a value, and the house and master BL numbers; a missing record leaves
            // all three empty.
            if (objShipmentTraficoPEPO != null)
            {
                if (objShipmentTraficoPEPO.IdCarrier.HasValue)
                {
                    Carrier = new EntidadBLL(li).Select(objShipmentTraficoPEPO.IdCarrier.Value).RazonSocial;
                }

                HouseBill = !string.IsNullOrEmpty(objShipmentTraficoPEPO.BLHouseGuide) ? objShipmentTraficoPEPO.BLHouseGuide : string.Empty;
                MasterBill = !string.IsNullOrEmpty(objShipmentTraficoPEPO.BLMasterGuide) ? objShipmentTraficoPEPO.BLMasterGuide : string.Empty;
                

            }
            ShipmentTraficoPOPDBLL objShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(li);
            ShipmentTraficoPOPD objShipmentTraficoPOPD;

            objShipmentTraficoPOPD = objShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(idShipmentTrafico);

            if (objShipmentTraficoPOPD != null)
            {

                

                if (objShipmentTraficoPOPD.IdShipmentTransportType.HasValue)
                {

                    ShipmentTransportTypeBLL objShipmentTransportTypeBLL = new ShipmentTransportTypeBLL(this.li);
                    SupplyTrack.Objects.ShipmentTransportType objShipmentTransportType = new SupplyTrack.Objects.ShipmentTransportType();
                    objShipmentTransportType.Culture = li.Culture;
                    // A Spanish subject forces the es-MX description regardless of the user's
                    // culture.
                    if (subject.Contains("ENTRADA A PUERTO")) objShipmentTransportType.Culture = "es-MX";
                    objShipmentTransportType.IdShipmentTransportType = objShipmentTraficoPOPD.IdShipmentTransportType.Value;
                    TransportType = objShipmentTransportTypeBLL.SelectShipmentTransportTypeById(objShipmentTransportType).Description;



                }

            }

            string Discrepancia = string.Empty;
            // Discrepancy codes: "MC" means complete, "MF" means missing, and any other non-empty
            // code means surplus; a null or empty code leaves the text blank.
            if (!string.IsNullOrEmpty(objPortEntry.MaterialQtyDiscr))
            {
                if (objPortEntry.MaterialQtyDiscr == "MC") { Discrepancia = Resources.SupplyTrack.MaterialCompleto; }
                else if (objPortEntry.MaterialQtyDiscr == "MF") { Discrepancia = Resources.SupplyTrack.MaterialFaltante; }
                else { Discrepancia = Resources.SupplyTrack.MaterialSobrante; }
            }

            StringBuilder sbHTMLRow;

            // The document table has two cells per row; ValorPar is that width and countResultDoc
            // is the cell position being filled.
            int ValorPar = 2;
            string documento;
            int countResultDoc;
            int countCompleteDoc;

            AuditXDocumentType objAuditXDocumentType2 = new AuditXDocumentType();
            IList<DocumentAudited> lstDocumentAudited = new List<DocumentAudited>();
            IList<DocumentAudited> lstDocumentAuditedSaved = new List<DocumentAudited>();

            DocumentAuditedBLL objDocumentAuditedBLL = new DocumentAuditedBLL(li);
            AuditXDocumentTypeBLL objAuditXDocumentTypeBLL = new AuditXDocumentTypeBLL(li);

            DocumentTypeBLL objDocumentTypeBLL = new DocumentTypeBLL(li);
            MLDDocumentType objMLDDocumentType = new MLDDocumentType();
            MLDDocumentType objMLDDocumentTypeFind;

            // The "POE" document type's id keys both the expected-document list and the audit
            // header below.
            objMLDDocumentType.Code = "POE";
            objMLDDocumentType.Culture = li.Culture;

            objMLDDocumentTypeFind = objDocumentTypeBLL.SelectDocumentType(objMLDDocumentType);

            DocumentAudited objDocumentAudited2;
            AuditXDocumentType objAuditXDocumentType;

            objAuditXDocumentType2.Culture = li.Culture;
            objAuditXDocumentType2.IdCompany = li.IdCompany;
            objAuditXDocumentType2.IdDocumentType = objMLDDocumentTypeFind.IdDocumentType;
            objAuditXDocumentType2.IdDocumentReference = objPortEntry.IdPortEntry;
            if (subject.Contains("ENTRADA A PUERTO"))
            {
                objAuditXDocumentType2.Culture = "es-MX";
            }
            // The expected-document checklist for this port entry, using es-MX labels when the
            // subject is Spanish.
            lstDocumentAudited = objAuditXDocumentTypeBLL.SelectDocumentaryAuditForGrid(objAuditXDocumentType2);

            // An extra "Other" entry with IdAttachmentType 0 is appended, so documents saved
            // without a catalogued attachment type can still appear in the table.
            objDocumentAudited2 = new DocumentAudited();
            objDocumentAudited2.IdAttachmentType = 0;
            objDocumentAudited2.DisplayName = Resources.SupplyTrack.Other;
            objDocumentAudited2.IdDocumentType = objMLDDocumentTypeFind.IdDocumentType;
            objDocumentAudited2.DocumentName = string.Empty;
            lstDocumentAudited.Add(objDocumentAudited2);


            objAuditXDocumentType = new AuditXDocumentType();
            // The audit header for this port entry. When none exists, the arrival date stays blank
            // and the saved list stays empty, so every document is answered "No".
            objAuditXDocumentType = objAuditXDocumentTypeBLL.SelectAuditXDocumentTypeByIdDocReference(new AuditXDocumentType()
            {
                IdDocumentReference = objPortEntry.IdPortEntry,
                IdDocumentType = objMLDDocumentTypeFind.IdDocumentType

            });

            // The first row starts with the arrival-date cell, which is why countResultDoc starts
            // at 2: the first document fills the second column and closes that row.
            sbHTMLRow = new StringBuilder();
            sbHTMLRow.AppendLine("<tr>");
            sbHTMLRow.AppendLine("<td width=\"50%\" height=\"19\" class=\"\">");

            String FechaCreacion = string.Empty;
            if (objAuditXDocumentType != null)
            {
                // Only a non-null CreatedDate is formatted, using the current culture's short
                // date.
                if (objAuditXDocumentType.CreatedDate != null)
                {
                    DateTime FechaCreado = (DateTime)objAuditXDocumentType.CreatedDate;
                    FechaCreacion = FechaCreado.ToShortDateString();
                }
            }

            if (subject.Contains("ENTRADA A PUERTO"))
            {
                if (objAuditXDocumentType != null)
                {
                    sbHTMLRow.AppendLine("<span class=\"TextNormalBold\">Fecha de llegada de documentos:&nbsp;</span><span class=\"\">" + FechaCreacion + "</span>");
                    lstDocumentAuditedSaved = objDocumentAuditedBLL.SelectDocumentByAuditXDoxumentType(objAuditXDocumentType.IdAuditXDocumentType);
                }
                else
                {
                    sbHTMLRow.AppendLine("<span class=\"TextNormalBold\">Fecha de llegada de documentos:&nbsp;</span><span class=\"\">" + "" + "</span>");
                }
            }
            else
            {
                if (objAuditXDocumentType != null)
                {
                    sbHTMLRow.AppendLine("<span class=\"TextNormalBold\">Document arrival date:&nbsp;</span><span class=\"\">" + FechaCreacion + "</span>");
                    lstDocumentAuditedSaved = objDocumentAuditedBLL.SelectDocumentByAuditXDoxumentType(objAuditXDocumentType.IdAuditXDocumentType);
                }
                else
                {
                    sbHTMLRow.AppendLine("<span class=\"TextNormalBold\">Document arrival date:&nbsp;</span><span class=\"\">" + "" + "</span>");
                }
            }
            sbHTMLRow.AppendLine("</td>");

            countResultDoc = 2;
            documento = string.Empty;
            countCompleteDoc = lstDocumentAudited.Count;
            int countDoc = 0;

            // Each expected document shows "Si" when any saved document has the same
            // IdAttachmentType. For saved entries with a type of 0 or less and a name, that name
            // replaces the label, so the "Other" row shows what was actually received.
            foreach (DocumentAudited oDocumentAudited in lstDocumentAudited)
            {
                countDoc++;
                documento = oDocumentAudited.DisplayName;

                string Seleccionado = "No";


                sbHTMLRow.AppendLine("<td width=\"50%\" height=\"19\" class=\"\">");
                foreach (DocumentAudited oDocumentAuditedSaved in lstDocumentAuditedSaved)
                {
                    if (oDocumentAudited.IdAttachmentType == oDocumentAuditedSaved.IdAttachmentType)
                    {
                        Seleccionado = "Si";
                        if (oDocumentAuditedSaved.IdAttachmentType <= 0 && !string.IsNullOrEmpty(oDocumentAuditedSaved.DocumentName))
                        {
                            documento = oDocumentAuditedSaved.DocumentName;
                        }
                    }
                }
                if (subject.Contains("ENTRADA A PUERTO"))
                {
                    // The document label is passed through PlainToHtml, because it goes into the
                    // HTML table and the whole table is later inserted without encoding.
                    sbHTMLRow.AppendLine("<span class=\"TextNormalBold\">¿Recibió " + PlainToHtml(documento) + "?:&nbsp;</span><span class=\"\">" + Seleccionado + "</span>");
                }
                else
                {
                    sbHTMLRow.AppendLine("<span class=\"TextNormalBold\">Received " + PlainToHtml(documento) + "?:&nbsp;</span><span class=\"\">" + Seleccionado + "</span>");
                }

                sbHTMLRow.AppendLine("</td>");

                // Trace with documents A, B and C: A fills the second cell, closes the first row
                // and opens another because it is not last. B takes position 1 and C position 2,
                // so C closes that row without opening a new one because countDoc equals the
                // total.
                if (countResultDoc == ValorPar)
                {
                    sbHTMLRow.AppendLine("</tr>");
                    if (countDoc != countCompleteDoc)
                    {
                        sbHTMLRow.AppendLine("<tr>");
                    }
                    countResultDoc = 1;
                }
                else
                {
                    countResultDoc += 1;
                }
            }
            if (countResultDoc == 1) { sbHTMLRow.AppendLine("</tr>"); }
            if (countCompleteDoc == 0) { sbHTMLRow.AppendLine("</tr>"); }
            /* -----------------------------------------------TERMINA LA OBTENCION DE DATOS*/

            EmailTemplateMLD objEmailTemplateMLD;
            // Template code by language: "PortEntry" for a Spanish subject, "PortEntryEnglish"
            // otherwise; the returned template must already hold its Text with placeholders.
            if (subject.Contains("ENTRADA A PUERTO"))
            {
                objEmailTemplateMLD = SelectEmailTemplateMLDByCode("PortEntry");
            }
            else
            {
                objEmailTemplateMLD = SelectEmailTemplateMLDByCode("PortEntryEnglish");
            }

            // Each row is placeholder, value and encode flag. Rows flagged true are escaped by
            // PlainToHtml. Rows flagged false are inserted as they are: the URL, the already built
            // document table, resource texts, and #Date#, which replace formats itself. Rows are
            // applied in order.
            objEmailTemplateMLD.Replacements = new object[,] { 
                {"#Sender#", !string.IsNullOrEmpty(ouser.Name) ? ouser.Name :string.Empty, true},                      
                {"#Subject#", !string.IsNullOrEmpty(subject) ? subject :string.Empty, true}, 
                {"#Date#", DateTime.Now, false}, 
                {"#URLPortEntry#", Urls.Brimelor_PortEntry(objPortEntry.IdPortEntry, objShipmentTrafico.OperationType, objPortEntry.IdCompany, idShipmentTrafico), false}, 
                {"#PortEntryNumber#", !string.IsNullOrEmpty(objPortEntry.Number) ? objPortEntry.Number :string.Empty , true}, 
                {"#DatePortEntry#",objPortEntry.CreationDate.ToShortDateString() , false}, 
                {"#Location#",location , true},  
                {"#Customer#", RazonSocialCliente, true},  
                {"#Supplier#", RazonSocialProveedor, true},  
                {"#OperationType#", opType, false},  
                {"#TransportType#", TransportType, true},  
                {"#ArrivalDate#",objPortEntry.ArrivalDate != null ? objPortEntry.ArrivalDate.Value.ToShortDateString() :string.Empty, true},  
                {"#ReceivedBy#", !string.IsNullOrEmpty(ouserReceived.Name) ? ouserReceived.Name :string.Empty, true}, 
                {"#BLHouse#", HouseBill, true}, 
                {"#Carrier#", Carrier, true}, 
                {"#BLMaster#", MasterBill, true}, 
                {"#Reference#", !string.IsNullOrEmpty(objPortEntry.Reference) ? objPortEntry.Reference :string.Empty, true},                      
                {"#MaterialDescription#", !string.IsNullOrEmpty(objPortEntry.MaterialDescription) ? objPortEntry.MaterialDescription :string.Empty, true}, 
                {"#Discrepancia#", Discrepancia, false}, 
                {"#DocumentsAudit#", sbHTMLRow.ToString(), false}, 
                {"#Comments#", !string.IsNullOrEmpty(objPortEntry.GeneralComments) ? objPortEntry.GeneralComments :string.Empty, true},
                {"#To#", to, true}

                    
                 };

            // Replaces the raw template text in place, so this object can be sent directly
            // afterwards.
            string messageBody = generateInnerContent(objEmailTemplateMLD);
            objEmailTemplateMLD.Text = messageBody;

            return objEmailTemplateMLD;
        }


        protected string generateInnerContent(EmailTemplateMLD objEmailTemplateMLD)
        {
            return replace(objEmailTemplateMLD.Text, objEmailTemplateMLD.Replacements);
        }

        /// <summary>
        /// Returns target unchanged when replacements is null. Every row needs a string key in
        /// column 0. Column 2 counts as the encode flag only if it exists and holds a bool,
        /// otherwise encoding is off. StringBuilder.Replace swaps every occurrence, and each row
        /// also acts on text inserted by earlier rows: a #Subject# value that contains "#Date#"
        /// would be replaced again by the later #Date# row.
        /// </summary>
        protected static string replace(string target, object[,] replacements)
        {
            if (replacements != null)
            {
                StringBuilder sb = new StringBuilder(target);
                for (int i = 0; i < replacements.GetLength(0); i++)
                {

                    bool encodeHtml = false;
                    if (replacements.GetLength(1) >= 3 && replacements[i, 2] is bool)
                    {

                        encodeHtml = (bool)replacements[i, 2];
                    }

                    if (replacements.GetLength(1) >= 2)
                    {
                        string key = (string)replacements[i, 0];
                        // A null value becomes an empty string, so its placeholder disappears
                        // instead of throwing.
                        object value = replacements[i, 1] ?? string.Empty;

                        if (value is DateTime)
                        {
                            // DateTime values use the pattern "MMMM dd, yyyy 'at' hh:mm tt" under
                            // the current culture, so month names and the AM/PM marker follow the
                            // thread's culture.
                            value = ((DateTime)value).ToString("MMMM dd, yyyy 'at' hh:mm tt");
                        }

                        if (encodeHtml)
                        {
                            sb.Replace(key, PlainToHtml(value.ToString()));
                        }
                        else
                        {
                            sb.Replace(key, value.ToString());
                        }
                    }


                }
                return sb.ToString();
            }
            else return target;
        }

        /// <summary>
        /// Escapes text for HTML by keeping only ASCII letters, digits and @ . , $ and turning
        /// every other character into an entity; null gives "". Runs of spaces keep their width
        /// because each space after a space becomes &amp;nbsp;: three spaces give "
        /// &amp;nbsp;&amp;nbsp;". Newlines become &lt;br /&gt;, tabs become four &amp;nbsp;, and
        /// carriage returns are dropped. Four specific codes get named entities, and anything else
        /// becomes a numeric one, for example '&lt;' becomes "&amp;#60;" and 'é' becomes
        /// "&amp;#233;".
        /// </summary>
        public static string PlainToHtml(string text)
        {
            StringBuilder output = new StringBuilder();
            if (text != null)
            {
                char[] input = text.ToCharArray();
                char prev = '\0';
                for (int i = 0; i < input.Length; i++)
                {
                    char ch = input[i];
                    bool isValidChar =
                        ('A' <= ch && ch <= 'Z') ||
                        ('a' <= ch && ch <= 'z') ||
                        ('0' <= ch && ch <= '9') ||
                        (ch == '@' || ch == '.' || ch == ',' || ch == '$');
                    if (isValidChar)
                    {
                        output.Append(ch);
                    }
                    else if (ch == ' ')
                    {
                        if (prev == ' ')
                        {
                            output.Append("&nbsp;");
                        }
                        else
                        {
                            output.Append(' ');
                        }
                    }
                    else if (ch == '\n')
                    {
                        output.Append("<br />");
                    }
                    else if (ch == '\t')
                    {
                        output.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                    }
                    else if (ch == 128)
                    {
                        output.Append("&euro;");
                    }
                    else if (ch == 169)
                    {
                        output.Append("&copy;");
                    }
                    else if (ch == 174)
                    {
                        output.Append("&reg;");
                    }
                    else if (ch == 153)
                    {
                        output.Append("&trade;");
                    }
                    else if (ch != '\r')
                    {
                        output.Append("&#");
                        output.Append((int)ch);
                        output.Append(";");
                    }
                    // prev tracks every character, not just spaces, so a space after a newline is
                    // written as a plain space.
                    prev = ch;
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// Fills the "AgenteAduanalFTPBien" template with sender, subject, current date and file
        /// name. ContadorError counts the completed steps, so the rethrown message shows how far
        /// execution got. A null li jumps the counter to 4, the same value a completed user lookup
        /// reaches.
        /// </summary>
        public EmailTemplateMLD GetBodySAAIM3FTPBien(string subject, string FileName)
        {
            int ContadorError = 0;
            try
            {
                EmailTemplateMLD objEmailTemplateMLD = SelectEmailTemplateMLDByCode("AgenteAduanalFTPBien");
                ContadorError += 1;

                SupplyTrack.Objects.User objUser = new SupplyTrack.Objects.User();
                ContadorError += 1;



                
                
                if (li != null)
                {
                    UserBLL objUserBLL = new UserBLL(li);
                    ContadorError += 1;
                    // Without a login there is no user, and #Sender# falls back to the fixed
                    // literal name below.
                    if (!string.IsNullOrEmpty(li.Login)) objUser = objUserBLL.Select(li.Login);
                    else objUser = null;
                    ContadorError += 1;
                }
                else { objUser = null; ContadorError = 4; }





                objEmailTemplateMLD.Replacements = new object[,] { 
                    {"#Sender#", (objUser != null && !string.IsNullOrEmpty(objUser.Name)) ? objUser.Name :"Brimelor-D", true},                      
                    {"#Subject#", !string.IsNullOrEmpty(subject) ? subject :string.Empty, true}, 
                    {"#Date#", DateTime.Now, false}, 
                    {"#FileName#", !string.IsNullOrEmpty(FileName) ? FileName :string.Empty, true}

                    
                 };
                ContadorError += 1;
                string messageBody = generateInnerContent(objEmailTemplateMLD);
                ContadorError += 1;
                objEmailTemplateMLD.Text = messageBody;
                ContadorError += 1;



                return objEmailTemplateMLD;
            }
            catch (Exception ex)
            {
                string mensaje = "El contador esta en: " + ContadorError + " " + ex.Message;
                // The rethrown exception carries only the counter and the message; the original
                // exception type, inner exception and stack trace are not kept.
                throw new Exception(mensaje);
            }
        }

        /// <summary>
        /// Same flow and step counter as GetBodySAAIM3FTPBien, but uses the "AgenteAduanalFTPError"
        /// template and adds a fixed Spanish #Contenido# line, inserted without HTML encoding.
        /// </summary>
        public EmailTemplateMLD GetBodySAAIM3FTPMal(string subject, string FileName)
        {
            int ContadorError = 0;
            try
            {
                EmailTemplateMLD objEmailTemplateMLD = SelectEmailTemplateMLDByCode("AgenteAduanalFTPError");
                ContadorError += 1;

                string contenido = "El archivo fue procesado de manera incorrecta";


                SupplyTrack.Objects.User objUser = new SupplyTrack.Objects.User();
                ContadorError += 1;
                if (li != null)
                {
                    UserBLL objUserBLL = new UserBLL(li);
                    ContadorError += 1;
                    if (!string.IsNullOrEmpty(li.Login)) objUser = objUserBLL.Select(li.Login);
                    else objUser = null;
                    ContadorError += 1;
                }
                else { objUser = null; ContadorError = 4; }





                objEmailTemplateMLD.Replacements = new object[,] { 
                    {"#Sender#", (objUser != null && !string.IsNullOrEmpty(objUser.Name)) ? objUser.Name :"Brimelor-D", true},                      
                    {"#Subject#", !string.IsNullOrEmpty(subject) ? subject :string.Empty, true}, 
                    {"#Date#", DateTime.Now, false}, 
                    {"#Contenido#", contenido, false}, 
                    {"#FileName#", !string.IsNullOrEmpty(FileName) ? FileName :string.Empty, true}

                    
                 };
                ContadorError += 1;
                string messageBody = generateInnerContent(objEmailTemplateMLD);
                ContadorError += 1;
                objEmailTemplateMLD.Text = messageBody;
                ContadorError += 1;



                return objEmailTemplateMLD;
            }
            catch (Exception ex)
            {
                string mensaje = "El contador esta en: " + ContadorError + " "+ex.Message;
                throw new Exception(mensaje);
            }
        }

    }
}
