/*
 * Turns the staged prepedimento header rows of one mass-load job into pedimento records. Run
 * fetches the next staged row for the job's IdProcess and reloads the job's status before each
 * row, so an abort or cancel stops work between rows. Each row's text fields are checked and its
 * codes are resolved to catalog, entity, patent, location and transport IDs, with every problem
 * appended to the row's LogMessage. A row whose LogMessage stays empty gets default flags and
 * copies of related entity, address, location and agent data, and is then passed to
 * PedimentoBLL.AplicarPrepedimentoDTML. After each row the staged row and the job's processed
 * count are saved, and once no row remains the job is marked Finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Ionic.Zip;
using SupplyTrack.Logic;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using SupplyTrack.Resources;
using System.Globalization;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Worker for the "PrepedimentoHeader" process type. Run reads IdProcess and ProcessedRecords
    /// from the base class and does all the work; IsNumeric is used by Run to check the exchange
    /// rate.
    /// </summary>
    public class PrepedimentoHeaderProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Read once, when the instance is created. Every BLL built in Run receives this login, and
        /// its IdCompany scopes the entity, patent and location lookups, so the whole job runs as
        /// that login's company.
        /// </summary>
        private LoginInfo li = LoginInfo.CurrentLoginInfo;
        /// <summary>
        /// Fixed Mexican Spanish culture, with user overrides off so machine settings cannot change
        /// it. Its date format puts the day before the month, and it is used for every date parse
        /// in Run except the one for FechaOriginalCambioRegimen_Regularizacion.
        /// </summary>
        CultureInfo culturaFija = new CultureInfo("es-MX", false);
        private string format = "dd/MM/yyyy";
        IFormatProvider provider;
        /// <summary>
        /// Processes staged rows one at a time until the fetch returns null or the job is aborted
        /// or cancelled. Rows are never rejected as a group: each row is validated, saved with its
        /// messages, and counted on its own. After a break caused by an abort, a row is still
        /// pending, so the final check does not mark the job Finished.
        /// </summary>
        public override void Run()
        {
            DataMassLoading_PrepedimentoHeader dataPedimento = new DataMassLoading_PrepedimentoHeader();
            PedimentoBLL bll = new PedimentoBLL(li);
            ProcessingFiles processingFilesM = new ProcessingFiles();
            // The filter carries only IdProcessingFile. The same call with the same filter ends
            // every pass, and the loop stops only when that call returns null.
            dataPedimento = bll.SelectDataMassLoading_PrepedimentoHeader(new DataMassLoading_PrepedimentoHeader { IdProcessingFile = IdProcess });

            SupplyTrack.DAL.ProcessingFilesDAL prosessingFileDAL = new SupplyTrack.DAL.ProcessingFilesDAL();
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(li);


            // One pass per staged row. The row held in dataPedimento is the one that is validated,
            // saved and then replaced by the next fetch.
            while (dataPedimento != null)
            {
                processingFilesM.IdProcessingFile = IdProcess;
                processingFilesM.ProcessType = "PrepedimentoHeader";
                // Reloaded at the start of every pass so that a status change made while the job
                // runs is seen before the next row. The returned object replaces processingFilesM
                // and later carries ProcessedRecords into the Update call.
                processingFilesM = processingFilesBLL.SelectProcessingFilesDetail(processingFilesM);
                ProcessStatusType currentStatus = ProcessStatusTool.GetEnum(processingFilesM.ProcessStatusType);
                // Abort and cancel are the only statuses that stop the loop. Any other status lets
                // the row be processed.
                if (currentStatus == ProcessStatusType.Aborted || currentStatus == ProcessStatusType.Cancelled)
                {
                    break;
                }
                else
                {
                    // An exception thrown anywhere while validating or saving this row lands in
                    // the catch below. The loop then still counts the row and moves on, so one
                    // failing row does not stop the job.
                    try
                    {
                        global::SupplyTrack.Objects.Pedimento pedimento = new global::SupplyTrack.Objects.Pedimento();

                        //inicializando variables
                       
                        EntidadBLL bllEntity = new EntidadBLL(li);
                        // Replaced by li.IdCompany before it is first used.
                        int idCompany = 0;
                        
                        //Validaciï¿½n de campos no nulos
                        if (string.IsNullOrEmpty(dataPedimento.NumeroPedimento))
                        {
                            // Each problem adds a resource text, a space, the field label or the
                            // bad value, and "<br>". A row missing both the pedimento number and
                            // the patent therefore ends with two "<br>"-separated segments. Checks
                            // do not stop at the first problem, so every fault of the row is
                            // reported together.
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.PedimentNumber + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        if (string.IsNullOrEmpty(dataPedimento.AduanaSeccion))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.AduanaSeccion + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        if (string.IsNullOrEmpty(dataPedimento.Patente))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.Patent + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        if (string.IsNullOrEmpty(dataPedimento.NumeroEntidadDespacho))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.ClearenceOperatorNumber + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        // Operation type is required and may only be the exact text "1" or "2".
                        // For example, "3" or " 1" adds InvalidValue followed by the value, and an
                        // empty value adds RequiredField.
                        if (!string.IsNullOrEmpty(dataPedimento.TipoOperacion))
                        {
                            if (dataPedimento.TipoOperacion != "1" && dataPedimento.TipoOperacion != "2")
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.TipoOperacion + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.OperationType + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        if (string.IsNullOrEmpty(dataPedimento.ClavePedimento))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.ClaveDocumento + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        if (string.IsNullOrEmpty(dataPedimento.DestinoOrigen))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.DestinationOrigin + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        // Exchange rate is required and must pass IsNumeric, which parses with
                        // double rules. The value is converted again to decimal further down.
                        if (!string.IsNullOrEmpty(dataPedimento.TipoCambio))
                        {
                            if (!IsNumeric(dataPedimento.TipoCambio))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.TipoCambio + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.ExchangeRate + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        // Presentation date is optional. It stays at DateTime.MinValue when empty
                        // or unparsable, and that value is copied to the pedimento in the save
                        // branch.
                        DateTime fechaPresentacion = new DateTime();
                        fechaPresentacion = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(dataPedimento.FechaPresentacion))
                        {
                            // Parsed with culturaFija's day-before-month format, so the order of
                            // day and month in the file decides the result regardless of the
                            // server's culture.
                            if(!DateTime.TryParse(dataPedimento.FechaPresentacion, culturaFija.DateTimeFormat, DateTimeStyles.None, out fechaPresentacion))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage +  Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.FechaPresentacion + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }
                        // Payment date is required. Unlike the presentation date, its parsed value
                        // is assigned only later, when it is greater than MinValue.
                        DateTime fechaPago = new DateTime();
                        fechaPago = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(dataPedimento.FechaPago))
                        {
                            if(!DateTime.TryParse(dataPedimento.FechaPago, culturaFija.DateTimeFormat, DateTimeStyles.None, out fechaPago))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage +  Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.FechaPago + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.PaymentDate + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        // Both location numbers are required here and are also resolved to
                        // location IDs further down. A missing value can therefore produce a
                        // RequiredField message and also a failed-lookup message.
                        if (string.IsNullOrEmpty(dataPedimento.NumeroUbicacionMercancia))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' + Resources.SupplyTrack.PortofExit + "<br>";
                            dataPedimento.IsValid = false;
                        }
                        if (string.IsNullOrEmpty(dataPedimento.NumeroUbicacionPedimento))
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.RequiredField + ' ' +Resources.SupplyTrack.LocationNumberP + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        //Asignaciï¿½n CompaÃ±ï¿½a
                        idCompany = li.IdCompany;
                        // Every pedimento built by this job belongs to the logged-in company. The
                        // same ID scopes the entity, patent and location lookups below.
                        pedimento.IdEntidadOperacion = idCompany;

                        int idCatalogo = -1;
                        //Aduana
                        pedimento.NumeroPedimento = dataPedimento.NumeroPedimento;
                        CatalogoBLL bllCatalogo = new CatalogoBLL(li);
                        // A result greater than zero is a found catalog entry. Zero or a negative
                        // value counts as not found. A found ID fills both the customs and the
                        // dispatch customs fields.
                        idCatalogo = bllCatalogo.SelectIdCatalogoPorAduana(dataPedimento.AduanaSeccion);
                        if (idCatalogo > 0)
                        {
                            pedimento.IdAduana = idCatalogo;             

                            pedimento.IdAduanaDespacho = idCatalogo;
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.LogMessages.CustomsDispatchNotExist + ' ' + dataPedimento.AduanaSeccion + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        //Se asigna patente de agente a quien se aplica el prepedimento
                        Entidad EntityNumber = new Entidad();
                        int IdEntity = -1;
                        // The clearance entity is looked up by its number among the entities whose
                        // parent is the company. IdEntity stays at or below zero when nothing
                        // matches.
                        EntityNumber.IdEntidadP = idCompany;
                        EntityNumber.NumeroEntidad = dataPedimento.NumeroEntidadDespacho;
                        IdEntity = bllEntity.SelectIdEntidadforNumeroEntidad(EntityNumber);
                        
                        if (IdEntity > 0)
                        {
                            pedimento.IdEntidadDespacho = IdEntity;
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.LogMessages.ClearenceOperatorNumberNotExist+ ' ' + dataPedimento.AduanaSeccion + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        PatentXEntityBLL patentBLL = new PatentXEntityBLL(li);
                        global::SupplyTrack.Objects.PatentXEntity patentReal = new global::SupplyTrack.Objects.PatentXEntity();

                        int idPatente = -1;
                        // The patent is looked up by company, entity and patent number together.
                        // IdEntity is passed even when the lookup above failed and left it at or
                        // below zero.
                        patentReal.IdEntity = IdEntity;
                        patentReal.IdCompany = idCompany;
                        patentReal.Number = dataPedimento.Patente;
                        idPatente = patentBLL.SelectIdPatentebyCompanyAndIdEntidadAndNumero(patentReal);

                        if (idPatente > 0)
                        {
                            pedimento.IdPatente = idPatente;
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.LogMessages.CustomBrokerNumberNotExit + ' ' + dataPedimento.Patente + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        // Empty text is stored as null rather than an empty string. The same rule
                        // is used for the other optional text fields below.
                        if (string.IsNullOrEmpty(dataPedimento.Referencia))
                        {
                            pedimento.Referencia = null;
                        }
                        else
                        {
                            pedimento.Referencia = dataPedimento.Referencia;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.TipoOperacion))
                        {
                            // Runs whenever the text is not empty, whether or not the check above
                            // accepted it. "3" is stored as 3. A non-integer such as "x" makes
                            // int.Parse throw, which sends the row to the catch block.
                            pedimento.TipoOperacion = int.Parse(dataPedimento.TipoOperacion);
                        }
                        //ClavePedimento

                        int idClavePedimento = -1;

                        SupplyTrack.BLL.PedimentoBLL bllPedimento = new PedimentoBLL(li);
                        // The document key code must map to an ID greater than zero. The ID is
                        // stored in both the declared and the real key fields.
                        idClavePedimento = bllPedimento.SelectClavePedimentobyCode(dataPedimento.ClavePedimento);
                        
                        if (idClavePedimento > 0)
                        {
                            pedimento.IdClavePedimento = idClavePedimento;
                            pedimento.IdClavePedimentoReal = idClavePedimento;
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.LogMessages.CodeNotExist + ' ' + dataPedimento.ClavePedimento + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        //Regimen
                        if (!string.IsNullOrEmpty(dataPedimento.Regimen))
                        {
                            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                            SupplyTrack.Objects.Catalogo catalogo = new SupplyTrack.Objects.Catalogo();
                            // Regime is optional and is matched in upper case, so "imd" and "IMD"
                            // find the same entry. An unknown regime stores -1 in both regime
                            // fields and adds no message, so it does not block the row.
                            catalogo.StringVar1 = dataPedimento.Regimen.ToUpper();
                            catalogo = catalogoBLL.SelectRegimenByStringVar1(catalogo);
                            if (catalogo == null)
                            {
                                pedimento.IdRegimen = -1;
                                pedimento.IdRegimenReal = -1;
                            }
                            else
                            {
                                pedimento.IdRegimen = catalogo.IdCatalogo;
                                pedimento.IdRegimenReal = catalogo.IdCatalogo;
                            }
                        }
                        else
                        {
                            // Clears the staged row's own Regimen when it is empty, so the later
                            // save writes null for it.
                            dataPedimento.Regimen = null;
                        }

                        //DestinoOrigen

                        int idDestinoOrigen = -1;
                        // Destination/origin is required above and must resolve to a catalog ID
                        // greater than zero.
                        idDestinoOrigen = bllCatalogo.SelectIdCatalogoPorDestinoOrigen(dataPedimento.DestinoOrigen);
                        
                        if (idDestinoOrigen > 0)
                        {
                            pedimento.IdDestinoOrigen = idDestinoOrigen;

                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.LogMessages.DestinationNotExist + ' ' + dataPedimento.DestinoOrigen + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        //TipoCambio
                        if (!string.IsNullOrEmpty(dataPedimento.TipoCambio))
                        {
                            decimal tipoCambio;
                            // The decimal result is taken as is. When decimal parsing fails the
                            // out value is 0, and that 0 is stored as the exchange rate.
                            decimal.TryParse(dataPedimento.TipoCambio, out tipoCambio);
                            pedimento.TipoCambio = tipoCambio;
                        }

                        //IdTransporteEntradaSalida
                        CodigosBLL codigosBLL = new CodigosBLL(li);
                        SupplyTrack.Objects.Codigos codigo = new SupplyTrack.Objects.Codigos();
                        if (!string.IsNullOrEmpty(dataPedimento.TransporteEntradaSalida))
                        {
                            // Transport codes are searched only among active codes of the
                            // transport-type domain. When the text is empty the step is skipped
                            // and no message is added.
                            codigo.IdDominio = (int)Dominios.TipoEntidadTransporte;
                            codigo.Codigo = dataPedimento.TransporteEntradaSalida;
                            codigo.Activo = true;
                            IList<global::SupplyTrack.Objects.Codigos> codes = codigosBLL.Select(codigo);
                            if (codes.Count > 0)
                            {
                                // Each match overwrites the previous one, so when several codes
                                // match, the last one returned decides both entry-transport
                                // fields.
                                foreach (global::SupplyTrack.Objects.Codigos codeObj in codes)
                                {
                                    codigo = codeObj;
                                    pedimento.IdTransporteEntrada = codigo.IdCatalogo;
                                    pedimento.IdTransporteEntradaReal = codigo.IdCatalogo;
                                }
                            }
                            else
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.NotExistTransportationEntranceExit + ' ' + dataPedimento.TransporteEntradaSalida + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }

                        //IDTransporteArribo
                        codigo = new SupplyTrack.Objects.Codigos();
                        if (!string.IsNullOrEmpty(dataPedimento.TransporteArribo))
                        {
                            codigo.IdDominio = (int)Dominios.TipoEntidadTransporte;
                            codigo.Activo = true;
                            codigo.Codigo = dataPedimento.TransporteArribo;
                            IList<global::SupplyTrack.Objects.Codigos> codes = codigosBLL.Select(codigo);
                            if (codes.Count > 0)
                            {
                                foreach (global::SupplyTrack.Objects.Codigos codeObj in codes)
                                {
                                    codigo = codeObj;
                                    pedimento.IdTransporteArribo = codigo.IdCatalogo;
                                }
                            }
                            else
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.NotExistArrivalTransport + ' ' + dataPedimento.TransporteEntradaSalida + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }

                        //IDTransporteSalida
                        codigo = new SupplyTrack.Objects.Codigos();
                        if (!string.IsNullOrEmpty(dataPedimento.TransporteSalida))
                        {
                            codigo.IdDominio = (int)Dominios.TipoEntidadTransporte;
                            codigo.Activo = true;
                            codigo.Codigo = dataPedimento.TransporteSalida;
                            IList<global::SupplyTrack.Objects.Codigos> codes = codigosBLL.Select(codigo);
                            if (codes.Count > 0)
                            {
                                foreach (global::SupplyTrack.Objects.Codigos codeObj in codes)
                                {
                                    codigo = codeObj;
                                    pedimento.IdTransporteSalida = codigo.IdCatalogo;
                                }
                            }
                            else
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.NotExistExitTransportType + ' ' + dataPedimento.TransporteEntradaSalida + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }

                        // MinValue marks the case where no payment date was read. In that case the
                        // pedimento's FechaPago is left unassigned.
                        if (fechaPago > DateTime.MinValue)
                        {
                            pedimento.FechaPago = fechaPago;
                        }
                        // Expiry date is optional. An empty value stores DateTime.MinValue, while
                        // an unparsable value adds a message and leaves the field unassigned.
                        DateTime fechaVencimiento = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(dataPedimento.FechaVencimiento))
                        {
                            if (!DateTime.TryParse(dataPedimento.FechaVencimiento, culturaFija.DateTimeFormat, DateTimeStyles.None, out fechaVencimiento))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.FechaVencimiento + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.FechaVencimiento = fechaVencimiento;
                            }
                        }
                        else
                        {
                            pedimento.FechaVencimiento = fechaVencimiento;
                        }

                        if (!string.IsNullOrEmpty(dataPedimento.ValorComercial))
                        {
                            // The commercial, customs and dollar values accept any decimal text,
                            // negative numbers included. They are parsed with the current thread
                            // culture rather than culturaFija.
                            decimal valorComercial = -1;
                            if (!decimal.TryParse(dataPedimento.ValorComercial, out valorComercial))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.ValorComercial + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.ValorComercial = valorComercial;
                            }
                        }

                        if (!string.IsNullOrEmpty(dataPedimento.ValorAduana))
                        {
                            decimal valor = -1;
                            if (!decimal.TryParse(dataPedimento.ValorAduana, out valor))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.ValorAduana + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.ValorAduana = valor;
                            }
                        }

                        if (!string.IsNullOrEmpty(dataPedimento.ValorDolares))
                        {
                            decimal valorDolares = -1;
                            if (!decimal.TryParse(dataPedimento.ValorDolares, out valorDolares))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.ValorDolares + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.ValorUSD = valorDolares;
                            }
                        }

                        if (!string.IsNullOrEmpty(dataPedimento.Incrementables))
                        {
                            decimal valor = -1;
                            if (!decimal.TryParse(dataPedimento.Incrementables, out valor))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.Incrementables + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.Incrementables = valor;
                            }
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.Seguros))
                        {
                            int valor = -1;
                            // Insurance, freight, packaging and other incrementables must be whole
                            // numbers of zero or more. For example "12" is accepted, while "12.5"
                            // or "-3" adds InvalidValue.
                            if (!int.TryParse(dataPedimento.Seguros, out valor) || valor < 0)
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + Resources.SupplyTrack.Safe + ' ' + dataPedimento.Seguros + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.Seguros = valor;
                            }
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.Fletes))
                        {
                            int valor = -1;
                            if (!int.TryParse(dataPedimento.Fletes, out valor) || valor < 0)
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.Fletes + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.Fletes = valor;
                            }
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.Embalajes))
                        {
                            int valor = -1;
                            if (!int.TryParse(dataPedimento.Embalajes, out valor) || valor < 0)
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + Resources.SupplyTrack.Packagings + ' ' + dataPedimento.Embalajes + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.Embalajes = valor;
                            }
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.OtrosIncrementables))
                        {
                            int valor = -1;
                            if (!int.TryParse(dataPedimento.OtrosIncrementables, out valor) || valor < 0)
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + Resources.SupplyTrack.OtrosIncremental + ' ' + dataPedimento.OtrosIncrementables + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.OtrosIncrementables = valor;
                            }
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.PesoBruto))
                        {
                            double valor = -1;
                            // Gross weight is parsed as a double and, unlike the whole-number
                            // fields above, is not checked for being negative.
                            if (!double.TryParse(dataPedimento.PesoBruto, out valor))
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.PesoBruto + "<br>";
                                dataPedimento.IsValid = false;
                            }
                            else
                            {
                                pedimento.PesoBruto = valor;
                            }
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.MarcasBultos))
                        {
                            pedimento.MarcasBultos = dataPedimento.MarcasBultos;
                        }

                        //idUbicacion
                        int idUbicacion = -1;
                        UbicacionBLL ubBLL = new UbicacionBLL(li);
                        global::SupplyTrack.Objects.Ubicacion ub = new global::SupplyTrack.Objects.Ubicacion();
                        // Merchandise location is looked up by its number within the company. The
                        // same ub object is reused for the pedimento location further down, where
                        // only NumeroUbicacion changes.
                        ub.NumeroUbicacion = dataPedimento.NumeroUbicacionMercancia;
                        ub.IdEntidad = li.IdCompany;
                        idUbicacion = ubBLL.SelectIdUbicacionbyNumeroUbicacion(ub);
                        if (idUbicacion > 0)
                        {
                            pedimento.IdUbicacion = idUbicacion;
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.NumeroUbicacionMercancia + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        if (!string.IsNullOrEmpty(dataPedimento.Observaciones))
                        {
                            pedimento.Observaciones = dataPedimento.Observaciones;
                        }
                        else
                        {
                            pedimento.Observaciones = null;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.ClavePagoElectronico))
                        {
                            pedimento.Electronico = dataPedimento.ClavePagoElectronico;
                        }
                        else
                        {
                            pedimento.Electronico = null;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.NumeroPedimentoOriginal))
                        {
                            pedimento.NumeroPedimentoOriginal = dataPedimento.NumeroPedimentoOriginal;
                        }
                        else
                        {
                            pedimento.NumeroPedimentoOriginal = null;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.PatenteAduanalOriginal))
                        {
                            pedimento.PatenteAduanalOriginal = dataPedimento.PatenteAduanalOriginal;
                        }
                        else
                        {
                            pedimento.PatenteAduanalOriginal = null;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.AduanaSeccionOriginal))
                        {
                            pedimento.AduanaSeccionOriginal = dataPedimento.AduanaSeccionOriginal;
                        }
                        else
                        {
                            pedimento.AduanaSeccionOriginal = null;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.ClaveDocumentoOriginal))
                        {
                            pedimento.ClaveDocumentoOriginal = dataPedimento.ClaveDocumentoOriginal;
                        }
                        else
                        {
                            pedimento.ClaveDocumentoOriginal = null;
                        }
                        // Original operation date is parsed only when it is supplied. An
                        // unparsable value adds a message, and an empty one leaves the field
                        // unassigned.
                        DateTime fechaOperacionOriginal = new DateTime();
                        fechaOperacionOriginal = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(dataPedimento.FechaOperacionOriginal))
                        {
                            if (DateTime.TryParse(dataPedimento.FechaOperacionOriginal, culturaFija.DateTimeFormat, DateTimeStyles.None, out fechaOperacionOriginal))
                            {
                                pedimento.FechaOperacionOriginal = fechaOperacionOriginal;
                            }
                            else
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.FechaOperacionOriginal + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }

                        // Rectification payment date behaves like the expiry date: empty stores
                        // MinValue, and an unparsable value adds a message.
                        DateTime fechaPagoRectificacion = new DateTime();
                        fechaPagoRectificacion = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(dataPedimento.FechaPagoRectificacion))
                        {
                            if (DateTime.TryParse(dataPedimento.FechaPagoRectificacion, culturaFija.DateTimeFormat, DateTimeStyles.None, out fechaPagoRectificacion))
                            {
                                pedimento.FechaPagoRectificacion = fechaPagoRectificacion;
                            }
                            else
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.FechaPagoRectificacion + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }
                        else
                        {
                            pedimento.FechaPagoRectificacion = DateTime.MinValue;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.MotivoRectificacion))
                        {
                            pedimento.MotivoRectificacion = dataPedimento.MotivoRectificacion;
                        }
                        //idUbicacionPedimento

                        int idUbicacionPedimento = -1;
                        // Reuses ub with IdEntidad still set to the company, so this lookup is
                        // scoped the same way as the merchandise location.
                        ub.NumeroUbicacion = dataPedimento.NumeroUbicacionPedimento;
                        idUbicacionPedimento = ubBLL.SelectIdUbicacionbyNumeroUbicacion(ub);
                        if (idUbicacionPedimento > 0)
                        {
                            pedimento.IdUbicacionPedimento = idUbicacionPedimento;
                        }
                        else
                        {
                            dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.NumeroUbicacionPedimento + "<br>";
                            dataPedimento.IsValid = false;
                        }

                        if (!string.IsNullOrEmpty(dataPedimento.TrackingNumber))
                        {
                            pedimento.TrackingNumber = dataPedimento.TrackingNumber;
                        }
                        else
                        {
                            pedimento.TrackingNumber = null;
                        }
                        if (!string.IsNullOrEmpty(dataPedimento.Bulks))
                        {
                            int bulks;
                            // Accepted only when the text is a whole number of zero or more. For
                            // example "0" and "25" pass, while "-1" or "abc" adds InvalidValue
                            // with the Bulks label.
                            if(!int.TryParse(dataPedimento.Bulks, out bulks) || int.Parse(dataPedimento.Bulks) < 0)
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + Resources.SupplyTrack.Bulks + ' ' + dataPedimento.Bulks + "<br>";
                                dataPedimento.IsValid = false;
                            }else{
                                pedimento.Bulks = bulks;
                            }
                        }
                        // Always cleared for rows loaded by this job.
                        pedimento.ExtractionDate = null;
                        DateTime date;
                        if (!string.IsNullOrEmpty(dataPedimento.FechaOriginalCambioRegimen_Regularizacion))
                        {
                            // This is the only date parsed without culturaFija. It uses the
                            // current thread culture's date rules.
                            if (DateTime.TryParse(dataPedimento.FechaOriginalCambioRegimen_Regularizacion, out date))
                            {
                                pedimento.FechaOriginal = date;
                            }
                            else
                            {
                                pedimento.FechaOriginal = null;
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.SupplyTrack.InvalidValue + ' ' + dataPedimento.FechaOriginalCambioRegimen_Regularizacion + "<br>";
                                dataPedimento.IsValid = false;
                            }
                        }
                        else
                        {
                            pedimento.FechaOriginal = null;
                        }
                        // Rectification data must be supplied all together or not at all. If any
                        // of the four original fields is non-null, all four must be non-null. For
                        // example, a row with an original pedimento number but no original
                        // document key gets MissingDataForRectification. The test compares with
                        // null, so an empty string counts as supplied here.
                        if (dataPedimento.NumeroPedimentoOriginal != null || dataPedimento.FechaOperacionOriginal != null || dataPedimento.AduanaSeccionOriginal != null || dataPedimento.ClaveDocumentoOriginal != null)
                            if (dataPedimento.NumeroPedimentoOriginal == null || dataPedimento.FechaOperacionOriginal == null || dataPedimento.AduanaSeccionOriginal == null || dataPedimento.ClaveDocumentoOriginal == null)
                            {
                                dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.LogMessages.MissingDataForRectification + " <br>";
                                dataPedimento.IsValid = false;
                            }
                        if (!string.IsNullOrEmpty(dataPedimento.ElectronicAcknowledgePedComplete))
                        {
                            pedimento.ElectronicAcknowledgePedComplete = dataPedimento.ElectronicAcknowledgePedComplete;
                        }
                        else
                        {
                            pedimento.ElectronicAcknowledgePedComplete = null;
                        }
                        // The save branch is chosen by whether LogMessage is empty, not by
                        // IsValid. Any message appended above, whether from validation or a failed
                        // lookup, keeps the row from being applied.
                        if (string.IsNullOrEmpty(dataPedimento.LogMessage))
                        {
                            string connectionString = global::SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                            dataPedimento.IsValid = true;
                            pedimento.Activo = true;
                            // This city value is a placeholder. It is replaced by the merchandise
                            // location's IdCiudad further down, before the pedimento is applied.
                            pedimento.UbicacionMercanciaIdCiudad = 1;
                            pedimento.Estatus = 'P';
                            pedimento.Autorizo = null;
                            pedimento.FechaAutorizacion = null;
                            pedimento.Transferencia = false;
                            pedimento.FechaPagoBanco = null;
                            pedimento.Cuenta = null;
                            pedimento.Autorizado = false;
                            pedimento.TransferenciaOBRILIO = false;
                            // Every pedimento created here starts with status 'P', creator "D",
                            // the server's local time as creation time, and all authorization,
                            // payment and transfer fields cleared.
                            pedimento.CreatedBy = "D";
                            pedimento.DateCreated = DateTime.Now;
                            pedimento.DateSAAIM3 = null;
                            pedimento.Cerrado = false;
                            pedimento.MotiveAuthorize = null;
                            pedimento.Consolidated = false;
                            pedimento.ElectronicAcknowledge = null;
                            pedimento.FIEL = null;
                            pedimento.NoCertificado = null;
                            pedimento.ConsolidatedClose = false;
                            pedimento.ReOpen = false;
                            pedimento.StatusCBS = null;
                            pedimento.PrevalidatorCode = null;
                            pedimento.LineaCaptura = null;
                            pedimento.ImportePagoPECE = null;
                            pedimento.NumeroTransaccionSAT = null;
                            pedimento.EnviadoAA = false;
                            pedimento.Modulado = false;

                            EntidadFinder entidadFinder = new EntidadFinder();
                            entidadFinder.IdEntidad = pedimento.IdEntidadOperacion;
                            global::SupplyTrack.Objects.Entidad entityOperacion = new global::SupplyTrack.Objects.Entidad();
                            EntidadBLL entidadBLL = new EntidadBLL(li);

                            // Looks up the operating company by the ID taken from the login and
                            // copies its name, number, RFC, contact and place fields onto the
                            // pedimento. These fields are copies and are not kept in sync with
                            // later changes to the entity.
                            entityOperacion = entidadBLL.SelectentityObjectById(entidadFinder);
                            pedimento.EntidadOperacionRazonSocial = entityOperacion.RazonSocial;
                            pedimento.EntidadOperacionNumeroEntidad = entityOperacion.NumeroEntidad;
                            pedimento.EntidadOperacionRFC = entityOperacion.RFC;
                            pedimento.EntidadOperacionTelefono = entityOperacion.Telefono1;
                            pedimento.EntidadOperacionContacto = entityOperacion.Contacto;
                            pedimento.EntidadOperacionEmail = entityOperacion.Email;

                            pedimento.EntidadOperacionIdPais = entityOperacion.IdPais;
                            pedimento.EntidadOperacionIdEstado = entityOperacion.IdEstado;
                            pedimento.EntidadOperacionEstado = entityOperacion.Estado;
                            pedimento.EntidadOperacionIdCiudad = entityOperacion.IdCiudad;
                            pedimento.EntidadOperacionCiudad = entityOperacion.Ciudad;
                            pedimento.EntidadOperacionCurp = entityOperacion.Curp;
                            pedimento.EntidadOperacionCodigoPostal = entityOperacion.CP;

                            AddressBLL addressBLL = new AddressBLL(li);

                            global::SupplyTrack.Objects.Address address = new global::SupplyTrack.Objects.Address();
                            address.IdEntity = pedimento.IdEntidadOperacion;
                            address = addressBLL.selectAddres(address);

                            // When no address record is returned, the street falls back to the
                            // entity's Dir1 field and the exterior number, interior number and
                            // neighborhood become empty strings.
                            pedimento.EntidadOperacionStreet = address != null ? address.Street : entityOperacion.Dir1;
                            pedimento.EntidadOperacionExtNumber = address != null ? address.ExtNumber : "";
                            pedimento.EntidadOperacionIntNumber = address != null ? address.IntNumber : "";
                            pedimento.EntidadOperacionNeighborhood = address != null ? address.Neighborhood : "";

                            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                            global::SupplyTrack.Objects.Ubicacion ubicacion = new global::SupplyTrack.Objects.Ubicacion();

                            ubicacion.IdUbicacion = pedimento.IdUbicacion;
                            // Loads the merchandise location resolved during validation. Its type
                            // ID is then turned into a type name through the catalog, and its
                            // place fields are copied onto the pedimento.
                            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

                            pedimento.UbicacionMercanciaNumeroUbicacion = ubicacion.NumeroUbicacion;

                            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                            SupplyTrack.Objects.Catalogo catalogo = new SupplyTrack.Objects.Catalogo();
                            catalogo.IdCatalogo = ubicacion.IdTipoUbicacion;
                            // The catalog object is replaced by the lookup result, so its Nombre
                            // gives the location-type name.
                            catalogo = catalogoBLL.SelectTipoUbicacion(catalogo.IdCatalogo);

                            pedimento.UbicacionMercanciaTipoUbicacion = catalogo.Nombre;

                            pedimento.UbicacionMercanciaDescripcion = ubicacion.Descripcion;
                            pedimento.UbicacionMercanciaDireccion = ubicacion.Domicilio;
                            pedimento.UbicacionMercanciaCP = ubicacion.CP;
                            pedimento.UbicacionMercanciaIdPais = ubicacion.IdPais;
                            pedimento.UbicacionMercanciaIdEstado = ubicacion.IdEstado;
                            pedimento.UbicacionMercanciaEstado = ubicacion.Estado;
                            pedimento.UbicacionMercanciaIdCiudad = ubicacion.IdCiudad;
                            pedimento.UbicacionMercanciaCiudad = ubicacion.Ciudad;

                            // Reuses the same ubicacion and catalogo objects for the pedimento
                            // location. Each is overwritten by a new lookup, so the order of these
                            // two blocks matters only for which values end up on which fields.
                            ubicacion.IdUbicacion = pedimento.IdUbicacionPedimento;
                            ubicacion = ubicacionBLL.SelectLocationById(ubicacion);

                            pedimento.UbicacionPedimentoNumeroUbicacion = ubicacion.NumeroUbicacion;

                            catalogo.IdCatalogo = ubicacion.IdTipoUbicacion;
                            catalogo = catalogoBLL.SelectTipoUbicacion(catalogo.IdCatalogo);

                            pedimento.UbicacionPedimentoTipoUbicacion = catalogo.Nombre;

                            pedimento.UbicacionPedimentoDescripcion = ubicacion.Descripcion;
                            pedimento.UbicacionPedimentoDireccion = ubicacion.Domicilio;
                            pedimento.UbicacionPedimentoCP = ubicacion.CP;
                            pedimento.UbicacionPedimentoIdPais = ubicacion.IdPais;
                            pedimento.UbicacionPedimentoIdEstado = ubicacion.IdEstado;
                            pedimento.UbicacionPedimentoEstado = ubicacion.Estado;
                            pedimento.UbicacionPedimentoIdCiudad = ubicacion.IdCiudad;
                            pedimento.UbicacionPedimentoCiudad = ubicacion.Ciudad;

                            // Reuses entityOperacion as the filter: parent set to the company and
                            // ID set to the clearance entity. The result replaces it, and its
                            // fields fill the EntidadDespacho columns.
                            entityOperacion.IdEntidadP = pedimento.IdEntidadOperacion;
                            entityOperacion.IdEntidad = pedimento.IdEntidadDespacho;

                            entityOperacion = entidadBLL.SelectIdEntidadByidentidadAndIdEntidadP(entityOperacion);

                            pedimento.EntidadDespachoRazonSocial = entityOperacion.RazonSocial;
                            pedimento.EntidadDespachoNumeroEntidad = entityOperacion.NumeroEntidad;
                            pedimento.EntidadDespachoRFC = entityOperacion.RFC;
                            pedimento.EntidadDespachoDireccion = entityOperacion.Dir1;
                            pedimento.EntidadDespachoContacto = entityOperacion.Contacto;
                            pedimento.EntidadDespachoEmail = entityOperacion.Email;

                            pedimento.EntidadDespachoIdPais = entityOperacion.IdPais;
                            pedimento.EntidadDespachoIdEstado = entityOperacion.IdEstado;
                            pedimento.EntidadDespachoEstado = entityOperacion.Estado;
                            pedimento.EntidadDespachoIdCiudad = entityOperacion.IdCiudad;
                            pedimento.EntidadDespachoCiudad = entityOperacion.Ciudad;
                            pedimento.EntidadDespachoTelefono = entityOperacion.Telefono1;
                            pedimento.EntidadDespachoCodigoPostal = entityOperacion.CP;

                            //Agente aduanal
                            PatentXEntityBLL patentXEntityBLL = new PatentXEntityBLL(li);
                            global::SupplyTrack.Objects.PatentXEntity pate = new global::SupplyTrack.Objects.PatentXEntity();
                            pate.IdCompany = pedimento.IdEntidadOperacion;
                            pate.IdPatent = pedimento.IdPatente;
                            // Loads the customs agent's name, RFC and CURP for the patent found
                            // during validation, within the company.
                            pate = patentXEntityBLL.SelectIdPatentebyIdPantenteAndIdCompany(pate);

                            pedimento.AgenteAduanalNombre = pate.Name;
                            pedimento.AgenteAduanalRFC = pate.RFC;
                            pedimento.AgenteAduanalCurp = pate.CURP;

                            //Rect
                            PedimentoBLL pdBLL = new PedimentoBLL(li);
                            int IdPedimentoRectificacion = -1;
                            // Assigned here even when no presentation date was supplied, in which
                            // case DateTime.MinValue is stored.
                            pedimento.FechaPresentacion = fechaPresentacion;
                            // Looks for the earlier pedimento that this one rectifies, using the
                            // four original fields, which may be null. IdPedimentoRectificacion is
                            // set only when a match greater than zero is found.
                            IdPedimentoRectificacion = pdBLL.SelectIdPedimentoRetificado(dataPedimento.NumeroPedimentoOriginal, dataPedimento.PatenteAduanalOriginal, dataPedimento.AduanaSeccionOriginal, dataPedimento.ClaveDocumentoOriginal);

                            if (IdPedimentoRectificacion > 0)
                            {
                                pedimento.IdPedimentoRectificacion = IdPedimentoRectificacion;
                            }
                            // The rectification flag depends only on whether an original pedimento
                            // number was given, not on whether the original pedimento was found.
                            if (string.IsNullOrEmpty(dataPedimento.NumeroPedimentoOriginal))
                            {
                                pedimento.Rectificacion = false;
                            }
                            else
                            {
                                pedimento.Rectificacion = true;
                            }

                            pedimento.Rectificado = false;
                            int idPedimentoDTML = -1;
                            // A result greater than zero means an existing pedimento matches. Its
                            // ID is copied into IdPrepedimento before the same apply call, while a
                            // new pedimento is applied with IdPrepedimento left unset.
                            idPedimentoDTML = pdBLL.ExistPedimentoDTML(pedimento);

                            if (idPedimentoDTML <= 0)
                            {
                                PedimentoBLL.AplicarPrepedimentoDTML(connectionString, pedimento);
                            }
                            else
                            {
                                pedimento.IdPrepedimento = idPedimentoDTML;
                                PedimentoBLL.AplicarPrepedimentoDTML(connectionString, pedimento);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Stores the exception and appends the returned error-log ID to the row's
                        // message, so the staged row shows which log entry to look up. The row is
                        // saved here and saved again after the catch.
                        int idErrorLog = ErrorLogBLL.InsertErrorLog(ex, li);
                        dataPedimento.LogMessage = dataPedimento.LogMessage + Resources.Errors.AnErrorOccurredWithTheId + idErrorLog + "<br>";
                        bll.UpdateDataMassLoading_PrepedimentoHeader(dataPedimento);
                    }
                    // Counts every row that reaches this point, whether it was applied, rejected
                    // by validation or ended in an exception. The running total is written to the
                    // job record after each row.
                    processingFilesM.ProcessedRecords = ++ProcessedRecords;
                    prosessingFileDAL.Update(processingFilesM);
                    // Saves the row's LogMessage and IsValid before the next fetch. The loop ends
                    // only when the fetch below returns null.
                    bll.UpdateDataMassLoading_PrepedimentoHeader(dataPedimento);
                    // Uses the same filter as the first fetch, so the next pass works on whatever
                    // row this call returns.
                    dataPedimento = bll.SelectDataMassLoading_PrepedimentoHeader(new DataMassLoading_PrepedimentoHeader { IdProcessingFile = IdProcess });
                }
            }

            //Si ya se proceso todos los records, se actualiza el status del proceso a Finalizado.
            dataPedimento = bll.SelectDataMassLoading_PrepedimentoHeader(new DataMassLoading_PrepedimentoHeader { IdProcessingFile = IdProcess });
            // A null result here means no staged row is left. After a break caused by an abort or
            // cancel a row normally remains, so the job keeps its current status.
            if (dataPedimento == null)
            {
                // Marks the job Finished on the processingFilesM object that the loop last loaded,
                // and stamps both timestamps with the same UTC moment.
                processingFilesM.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                processingFilesM.LastModificationDateUTC = DateTime.UtcNow;
                processingFilesM.LastStatusChangedUTC = DateTime.UtcNow;
                prosessingFileDAL.UpdateStatusProcess(processingFilesM);
            }
        }

        /// <summary>
        /// Returns true for any text that double.TryParse accepts under the current thread culture,
        /// and false otherwise. For example "17.25" passes where the period is the decimal
        /// separator, while "abc", an empty string and null all return false.
        /// </summary>
        public bool IsNumeric(string val)
        {
            double outValNumeric;
            if (double.TryParse(val, out outValNumeric))
            {
                return true;
            }
            return false;
        }
    }
}
