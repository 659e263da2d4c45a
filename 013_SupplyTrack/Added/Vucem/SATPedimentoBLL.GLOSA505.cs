// Written for the build: the GLOSA data stage loader of file 505 (facturas of the pedimentos) that
// Pag_UploadGLOSADataStage calls beside ProcessingFile501..509 and no file holds. It works as its siblings
// (ProcessingFile504 contenedores, ProcessingFile506 fechas): the first row is the header, each row is
// "patente|pedimento|seccion|...", the pedimento is looked up in SATPedimentoMap ("patente,pedimento,seccion" -> id),
// a field that can't be read is logged as "ErrorField" and a row that can't be placed as "ErrorRegister"; at the end the
// facturas of each pedimento are stored with SetPedimentoFacturas. Field order of the 505 record (SAT Anexo 22 data
// stage): fecha de facturación, número de factura, término de facturación, moneda, valor en dólares, valor en moneda
// extranjera, país, entidad federativa, identificador fiscal del proveedor, proveedor, calle, número interior, número
// exterior, código postal, municipio/ciudad.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL
    {
        /// <summary>
        /// Reads a 505 data stage file after its header row and stores the facturas of each matched
        /// pedimento; row and field errors are logged against the file item rather than thrown, so
        /// one bad row never stops the rest. A row whose patente, pedimento and sección match no
        /// key in SATPedimentoMap is logged once as "ErrorRegister" and adds no factura.
        /// </summary>
        public void ProcessingFile505(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            var serviceGLOSAFilesLoaded = new GLOSAFilesLoadedBLL(li);
            // Creates the file item first because every "ErrorField" and "ErrorRegister" detail
            // below points at its IdFileItem.
            GLOSAFilesLoadedItem objitem = serviceGLOSAFilesLoaded.InsertFileItem(idfile, identity);

            try
            {
                string line;
                int nItemsOk = 0;
                int registerIndex = 0;
                IList<SATPedimentoFactura> lstFacturas = new List<SATPedimentoFactura>();
                IList<int> lstPediIds = new List<int>();

                // Skips the header; an empty file gives null here and again in the loop, so no
                // rows run and the counts stored are 0 and 0.
                line = reader.ReadLine(); // first row does not contain data.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        string[] values = line.Split('|');
                        SATPedimentoFactura factura = new SATPedimentoFactura();
                        // The field lambda logs with this copy, so each field error carries the
                        // index of the row being read.
                        int index = registerIndex;

                        // Runs one setter on one column and logs its failure as "ErrorField"
                        // without rethrowing, so the row still counts as loaded with that property
                        // left unset. A short row throws IndexOutOfRangeException here and is
                        // logged the same way.
                        Action<int, string, string, Action<string>> field = (position, name, type, setter) =>
                        {
                            try
                            {
                                setter(values[position]);
                            }
                            catch (Exception ex)
                            {
                                var itemdetail = new GLOSAFilesLoadedItemDetail();
                                itemdetail.IdFileItem = objitem.IdFileItem;
                                itemdetail.DetailTypeCode = "ErrorField";
                                itemdetail.FieldName = name;
                                itemdetail.FieldType = type;
                                itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                                itemdetail.ErrorMessage = "Error: " + ex.ToString();
                                itemdetail.RegisterIndex = index;
                                serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                            }
                        };

                        string patente = string.Empty;
                        string pedimento = string.Empty;
                        string clave = string.Empty;

                        // If one of these three fails, its value stays empty, the lookup below
                        // finds no key and the whole row is logged as "ErrorRegister".
                        field(0, "Patente Aduanal", "CARACTER (4)", v => patente = Truncate505(v, 4));
                        field(1, "Numero de pedimento", "CARACTER (7)", v => pedimento = Truncate505(v, 7));
                        field(2, "Clave de sección aduanera de despacho", "CARACTER (3)", v => clave = Truncate505(v, 3));

                        //GET Id pedimento
                        bool flag = false;
                        // Keys are split on commas and compared part by part. For example, patente
                        // "3420", pedimento "1234567" and sección "470" match the key
                        // "3420,1234567,470", and the loop stops at the first match.
                        foreach (var pedimentomap in SATPedimentoMap)
                        {
                            string[] keypedimentoarys = pedimentomap.Key.Split(',');
                            if (patente == keypedimentoarys[0] && pedimento == keypedimentoarys[1] && clave == keypedimentoarys[2])
                            {
                                flag = true;
                                lstPediIds.Add(pedimentomap.Value);
                                factura.IdSATPedimento = pedimentomap.Value;
                                break;
                            }
                        }

                        if (!flag)
                        {
                            var errorMsg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            errorMsg = errorMsg.Replace("#PEDIMENTO#", patente + pedimento + clave);
                            // Jumps to the row catch, so none of the factura fields are read and
                            // nItemsOk is not increased.
                            throw new Exception(errorMsg);
                        }

                        // A blank date gives null; any other text goes through DateTime.Parse with
                        // the thread's current culture.
                        field(3, "Fecha de facturación", "FECHA", v => factura.FechaFacturacion = string.IsNullOrWhiteSpace(v) ? (DateTime?)null : DateTime.Parse(v));
                        field(4, "Numero de factura", "CARACTER (40)", v => factura.NumeroFactura = Truncate505(v, 40));
                        field(5, "Término de facturación", "CARACTER (3)", v => factura.ClaveTerminoFacturacion = Truncate505(v, 3));
                        field(6, "Moneda de facturación", "CARACTER (3)", v => factura.ClaveMoneda = Truncate505(v, 3));
                        field(7, "Valor en dólares", "DECIMAL (14,2)", v => factura.ValorDolares = ParseDecimal505(v));
                        field(8, "Valor en moneda extranjera", "DECIMAL (14,2)", v => factura.ValorMonedaExtranjera = ParseDecimal505(v));
                        field(9, "País de facturación", "CARACTER (3)", v => factura.ClavePaisFacturacion = Truncate505(v, 3));
                        field(10, "Entidad federativa de facturación", "CARACTER (3)", v => factura.ClaveEntidadFederativaFacturacion = Truncate505(v, 3));
                        field(11, "Identificador fiscal del proveedor", "CARACTER (30)", v => factura.IdentificadorFiscalProveedor = Truncate505(v, 30));
                        field(12, "Proveedor de la mercancía", "CARACTER (120)", v => factura.ProveedorMercancia = Truncate505(v, 120));
                        field(13, "Calle del domicilio del proveedor", "CARACTER (80)", v => factura.CalleDomicilioProveedor = Truncate505(v, 80));
                        field(14, "Numero interior del proveedor", "CARACTER (10)", v => factura.NumeroInteriorProveedor = Truncate505(v, 10));
                        field(15, "Numero exterior del proveedor", "CARACTER (10)", v => factura.NumeroExteriorProveedor = Truncate505(v, 10));
                        field(16, "Código postal del proveedor", "CARACTER (10)", v => factura.CodigoPostalProveedor = Truncate505(v, 10));
                        field(17, "Municipio o ciudad del proveedor", "CARACTER (80)", v => factura.MunicipioCiudadProveedor = Truncate505(v, 80));

                        lstFacturas.Add(factura);
                        // Counts rows that matched a pedimento, including rows with field errors.
                        nItemsOk++;
                    }
                    catch (Exception eri)
                    {
                        var itemdetail = new GLOSAFilesLoadedItemDetail();
                        itemdetail.IdFileItem = objitem.IdFileItem;
                        itemdetail.DetailTypeCode = "ErrorRegister";
                        itemdetail.ErrorMessage = "Error: " + eri.ToString();
                        itemdetail.RegisterIndex = registerIndex;
                        serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                    }
                    // Increases for every data row, loaded or not, so after the loop it holds the
                    // number of data rows read.
                    registerIndex++;
                }

                // Each pedimento gets all of its facturas from this file in one
                // SetPedimentoFacturas call, grouped by IdSATPedimento.
                foreach (var id in lstPediIds.Distinct().ToList())
                {
                    SATPedimento itemPedimento = new SATPedimento();
                    itemPedimento.IdSATPedimento = id;
                    IList<SATPedimentoFactura> lstFacturasByPed = lstFacturas.Where(n => n.IdSATPedimento == id).ToList();
                    SetPedimentoFacturas(itemPedimento, lstFacturasByPed);
                }

                // Stores rows read and rows loaded; for example, 3 data rows with 1 unmatched
                // store 3 and 2. It is skipped when the outer catch runs.
                serviceGLOSAFilesLoaded.UpdateFileItem(objitem, registerIndex, nItemsOk);
            }
            catch (Exception ex)
            {
                // Covers failures outside a single row, such as reading the stream or saving the
                // facturas; the detail has no RegisterIndex.
                var itemdetail = new GLOSAFilesLoadedItemDetail();
                itemdetail.IdFileItem = objitem.IdFileItem;
                itemdetail.DetailTypeCode = "ErrorRegister";
                itemdetail.ErrorMessage = "Error: " + ex.ToString();
                serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
            }
        }

        /// <summary>
        /// Cuts the value to the column width, so "ABCDE" with length 4 gives "ABCD"; shorter
        /// values are returned unchanged.
        /// </summary>
        private static string Truncate505(string value, int length)
        {
            return value.Length > length ? value.Substring(0, length) : value;
        }

        private static decimal ParseDecimal505(string value)
        {
            // A blank value gives 0. Other values are parsed with the invariant culture, so
            // "1,234.50" gives 1234.50 and "1.234,50" throws, which the field lambda logs.
            return string.IsNullOrWhiteSpace(value) ? decimal.Zero : decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }
}
