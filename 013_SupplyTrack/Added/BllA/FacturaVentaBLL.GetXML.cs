/*
 * Builds the SaleInvoices answer of a generic outbound request. GetXML turns the request's
 * name/value parameters into a FacturaFinder fixed to the login's company, culture and sales, and
 * selects the matching invoices. For each invoice it asks FacturaDetalleBLL for the lines.
 * AppendValues writes invoices and lines by reflection, so the element names follow the objects'
 * property names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL
    {
        /// <summary>Outbound "SaleInvoice" of the generic outbound web service (WebServiceClassBLL.getXML), after RemesaBLL.GetXML:
        /// the GenericOutbound parameters (InvoiceNumber/Number, Serie, IdInvoice) pick the sale invoices of the user's company and
        /// the answer is a SaleInvoices document with each invoice's values and its lines (FacturaDetalleBLL.SelectAllFromInvoice).</summary>
        public ResultObjects GetXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService)
        {
            // Only the first GenericOutbound3 block is read, and its parameters are the only
            // filters taken from the request.
            XmlV2Class.GenericOutbound.GenericOutboundType param = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xmlDoc.InnerXml).GenericOutbound3.First;
            FacturaFinder finder = new FacturaFinder();
            finder.IdCompania = objLoginInfo.IdCompany;
            finder.Culture = objLoginInfo.Culture;
            finder.Compra = false;
            // Unknown parameter names are ignored, and a name given twice keeps its last non-empty
            // value.
            for (int i = 0; i < param.Parameter.Count; i++)
            {
                string name = param.Parameter.At(i).Name.Value;
                string value = param.Parameter.At(i).Value2.Value;
                // An empty value is skipped, so it cannot blank a filter already set by an earlier
                // parameter.
                if (string.IsNullOrEmpty(value)) continue;
                switch (name)
                {
                    // Both names set the same exact-number filter; when both are given, the later
                    // one wins.
                    case "InvoiceNumber":
                    case "Number":
                        finder.NumeroFactura = value;
                        finder.ExactNumber = true;
                        break;
                    case "Serie":
                        finder.Serie = value;
                        break;
                    case "IdInvoice":
                        // int.Parse throws on text such as 12a or on a value beyond the int range,
                        // and GetXML does not catch it.
                        finder.IdFactura = int.Parse(value);
                        break;
                }
            }

            XmlDocument response = new XmlDocument();
            XmlElement root = response.CreateElement("SaleInvoices");
            response.AppendChild(root);
            IList<FacturaVenta> invoices = Select(finder);
            if (invoices == null || invoices.Count == 0)
            {
                // If NumeroFactura is null, Replace removes the {0} placeholder, so the message
                // shows no number.
                root.AppendChild(response.CreateElement("LogText")).InnerText = Resources.LogMessages.InvoiceNumberNotFound.Replace("{0}", finder.NumeroFactura);
                return new ResultObjects() { XMLDoc = response };
            }
            FacturaDetalleBLL detalleBLL = new FacturaDetalleBLL(objLoginInfo);
            foreach (FacturaVenta invoice in invoices)
            {
                XmlElement invoiceNode = AppendValues(response, root, "SaleInvoice", invoice);
                // Items is added even when an invoice has no lines, which gives an empty Items
                // element.
                XmlElement items = response.CreateElement("Items");
                invoiceNode.AppendChild(items);
                IList<FacturaDetalle> lines = detalleBLL.SelectAllFromInvoice(new FacturaDetalleFinder() { IdFactura = invoice.IdFactura, Culture = objLoginInfo.Culture });
                if (lines != null)
                    foreach (FacturaDetalle line in lines)
                        AppendValues(response, items, "Item", line);
            }
            // IdObject names the invoice only when exactly one matched; two or more matches give
            // 0.
            return new ResultObjects() { XMLDoc = response, IdObject = invoices.Count == 1 ? invoices[0].IdFactura : 0 };
        }

        /// <summary>Appends an element named <paramref name="name"/> holding one child per simple public property (numbers, text, dates) that has a value.</summary>
        private static XmlElement AppendValues(XmlDocument doc, XmlElement parent, string name, object source)
        {
            XmlElement node = doc.CreateElement(name);
            parent.AppendChild(node);
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers need arguments and write-only properties cannot be read, so both are
                // skipped.
                if (property.GetIndexParameters().Length > 0 || !property.CanRead) continue;
                // Nullable types are unwrapped so that int? or DateTime? pass the filter below;
                // null values are dropped two steps later.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // Collections and nested objects are excluded, so invoice lines reach the document
                // only through Items.
                if (!(type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))) continue;
                object value;
                try { value = property.GetValue(source, null); } catch (Exception) { continue; }
                if (value == null) continue;
                // The invariant culture keeps 1234.5 with a dot whatever the login culture; dates
                // use the sortable pattern yyyy-MM-ddTHH:mm:ss.
                string text = value is DateTime ? ((DateTime)value).ToString("s", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
                // GetProperties can return two properties with one name when a derived class hides
                // a base one; only the first value written is kept.
                if (node.SelectSingleNode(property.Name) != null) continue;
                node.AppendChild(doc.CreateElement(property.Name)).InnerText = text;
            }
            return node;
        }
    }
}
