/*
 * Loads staged entity rows for one processing file and turns each into an Entidad plus an Address.
 * Run fetches the next DataMassLoading_Entities row for IdProcess and reloads the process record
 * so it can stop on Kill or Cancelled. It then checks required fields and catalog lookups,
 * collecting error keys, and inserts or updates the entity by company and entity number when no
 * errors remain. After each row it stores that row's outcome, bumps the processed count and
 * fetches again. The file is marked Processed only once no staged row is left.
 */
#region Using Statements
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Web;
#endregion

namespace SupplyTrack.DataMassLoading
{
    public class EntitiesProcessFile : AbstractProcessFile
    {

        #region Miembros de AbstractProcessFile

        public override void Run()
        {
            // One LoginInfo is shared by all the BLL objects created here. Its IdCompany later
            // becomes the owning company of every loaded entity.
            LoginInfo lInfo = LoginInfo.CurrentLoginInfo;
            EntidadBLL eBLL = new EntidadBLL(lInfo);
            ProcessingFiles objPF = new ProcessingFiles();
            ProcessingFilesBLL pfBLL = new ProcessingFilesBLL(lInfo);
            DataMassLoading_Entities dmlObject = eBLL.SelectDataMassLoading_Entities(new DataMassLoading_Entities() { IdProcessingFile = IdProcess });
            string messageLog = null;
            CatalogoBLL catBLL = new CatalogoBLL(lInfo);
            // This single Catalogo instance is shared by the giro, country, state and city lookups
            // and keeps being reused from one row to the next.
            Catalogo cat = new Catalogo();
            // The loop ends only when the select returns null or the status says stop. It relies
            // on UpdateDataMassLoading_Entities at the bottom making the handled row drop out of
            // what the same select returns.
            while (dmlObject != null)
            {
                messageLog = null;
                objPF.IdProcessingFile = IdProcess;
                objPF.ProcessType = "Entities";
                // objPF is replaced by the freshly loaded record, which is why the id and process
                // type are set again on every pass before the query.
                objPF = pfBLL.SelectProcessingFilesDetail(objPF);
                ProcessStatusType estatus = ProcessStatusTool.GetEnum(objPF.ProcessStatusType);

                //// The KILL command detail.
                if (estatus == ProcessStatusType.Kill || estatus == ProcessStatusType.Cancelled)
                {
                    // Leaving here skips the final Processed marking, because a staged row still
                    // exists when the loop is stopped.
                    break;
                }
                try
                {
                    Entidad entidad = new Entidad();
                    Address direccion = new Address();
                    List<string> invalidatedFields = new List<string>();
                    if (!string.IsNullOrEmpty(dmlObject.Tipo))
                    {
                        // Only these six one-letter codes are accepted, so Convert.ToChar always
                        // gets a single character. Only type "T" also copies NumeroGafeteUnico.
                        if (dmlObject.Tipo == "T" || dmlObject.Tipo == "A" || dmlObject.Tipo == "P" || dmlObject.Tipo == "L" || dmlObject.Tipo == "C" || dmlObject.Tipo == "S")
                        {
                            entidad.Tipo = Convert.ToChar(dmlObject.Tipo);
                            if (dmlObject.Tipo == "T")
                            {
                                entidad.NumeroGafeteUnico = dmlObject.NumeroGafeteUnico;
                            }
                        }
                        else
                        {
                            invalidatedFields.Add("InvalidEntityType");
                        }
                    }
                    else
                    {
                        invalidatedFields.Add("EntityTypeRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.NumeroEntidad))
                    {
                        entidad.NumeroEntidad = dmlObject.NumeroEntidad;
                    }
                    else
                    {
                        invalidatedFields.Add("EntityNumberRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.RazonSocial))
                    {
                        entidad.RazonSocial = dmlObject.RazonSocial;
                    }
                    else
                    {
                        invalidatedFields.Add("CorporateNameRequired");
                    }
                    if (!string.IsNullOrEmpty(dmlObject.Dir1))
                    {
                        direccion.Street = dmlObject.Dir1;
                        entidad.Dir1 = dmlObject.Dir1;
                    }
                    else
                    {
                        invalidatedFields.Add("StreetRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.ExtNumber))
                    {
                        direccion.ExtNumber = dmlObject.ExtNumber;
                        // Dir1 is built up as a single line from street, exterior number, interior
                        // number and neighborhood, separated by spaces. For example, "Reforma",
                        // "100", "B" and "Centro" become "Reforma 100 B Centro", while Address
                        // keeps each part separately. If the street is missing, this still runs on
                        // a null Dir1, giving " 100", but the row is already invalid.
                        entidad.Dir1 = entidad.Dir1 + " " + dmlObject.ExtNumber;
                    }
                    else
                    {
                        invalidatedFields.Add("ExteriorNumberRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.IntNumber))
                    {
                        direccion.IntNumber = dmlObject.IntNumber;
                        entidad.Dir1 = entidad.Dir1 + " " + dmlObject.IntNumber;
                    }
                    else
                    {
                        // Interior number and neighborhood are optional, and the Address gets
                        // empty strings instead of nulls.
                        direccion.IntNumber = "";
                    }

                    if (!string.IsNullOrEmpty(dmlObject.Neighborhood))
                    {
                        direccion.Neighborhood = dmlObject.Neighborhood;
                        entidad.Dir1 = entidad.Dir1 + " " + dmlObject.Neighborhood;
                    }
                    else
                    {
                        direccion.Neighborhood = "";
                    }

                    if (!string.IsNullOrEmpty(dmlObject.RFC))
                    {
                        entidad.RFC = dmlObject.RFC;
                    }
                    else
                    {
                        invalidatedFields.Add("TaxIdRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.NombreCorto))
                    {
                        entidad.NombreCorto = dmlObject.NombreCorto;
                    }
                    else
                    {
                        invalidatedFields.Add("ShortNameRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.Giro))
                    {
                        cat.Description = dmlObject.Giro;
                        Catalogo GiroC = new Catalogo();
                        // A null result means the giro text matched no catalog entry. The row then
                        // fails with "InvalidGiro" instead of "GiroRequired".
                        GiroC = catBLL.selectCatalogoGiro(cat);
                        if (GiroC != null)
                            entidad.IdGiro = GiroC.IdCatalogo;
                        else
                            invalidatedFields.Add("InvalidGiro");
                    }
                    else
                    {
                        invalidatedFields.Add("GiroRequired");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.DefaultInvoiceType))
                    {
                        int defInvoiceType = catBLL.SelectDefaultInvoiceType(dmlObject.DefaultInvoiceType);
                        // Any result of zero or less is treated as an unknown invoice type.
                        if (defInvoiceType > 0)
                        {
                            entidad.IdDefaultInvoiceType = defInvoiceType;
                        }
                        else
                        {
                            invalidatedFields.Add("InvoiceTypeInvalid");
                        }
                    }
                    else
                    {
                        invalidatedFields.Add("InvoiceTypeRequired");
                    }

                    bool paisOk = false;
                    if (!string.IsNullOrEmpty(dmlObject.Pais))
                    {
                        cat = new Catalogo();
                        cat.StringVar2 = dmlObject.Pais;
                        // The country text is matched in StringVar2 under domain id 1. paisOk
                        // gates the state lookup below.
                        cat.IdDominio = 1;
                        Catalogo PaisC = new Catalogo();
                        PaisC = catBLL.SelectCountryInCatalogoPXCatalogoH(cat);
                        if (PaisC != null)
                        {
                            entidad.IdPais = PaisC.IdCatalogo;
                            paisOk = true;
                        }
                        else
                            invalidatedFields.Add("CountryNoFound");
                    }
                    else
                        invalidatedFields.Add("CountryRequired");
                    bool estadoOk = false;
                    if (!string.IsNullOrEmpty(dmlObject.Estado))
                    {
                        // The state is looked up under the resolved country's id. When the country
                        // failed, the row gets "StateNoFound", which is separate from the
                        // catalog-miss key "EstadoNoFound".
                        if (paisOk)
                        {
                            cat = new Catalogo();
                            cat.IdCatalogo = entidad.IdPais;
                            cat.StringVar2 = dmlObject.Estado;
                            cat.IdDominio = 23;

                            Catalogo EstadoC = new Catalogo();
                            EstadoC = catBLL.SelectCatalogoPXCatalogoH(cat);
                            if (EstadoC != null)
                            {
                                entidad.IdEstado = EstadoC.IdCatalogo;
                                estadoOk = true;
                            }
                            else
                                invalidatedFields.Add("EstadoNoFound");
                        }
                        else
                            invalidatedFields.Add("StateNoFound");
                    }
                    else
                        invalidatedFields.Add("StateRequired");
                    if (!string.IsNullOrEmpty(dmlObject.Ciudad))
                    {
                        if (estadoOk)
                        {
                            // This reuses the catalog object from the state lookup, so StringVar2
                            // still holds the state text while IdCatalogo, Nombre and IdDominio
                            // are overwritten. Both an unresolved state and a missing city give
                            // the same key, "CityNoFound".
                            cat.IdCatalogo = entidad.IdEstado;
                            cat.Nombre = dmlObject.Ciudad;
                            cat.IdDominio = 10;
                            Catalogo CiudadC = new Catalogo();
                            CiudadC = catBLL.SelectCityCatalogoPXCatalogoH(cat);
                            if (CiudadC != null)
                                entidad.IdCiudad = CiudadC.IdCatalogo;
                            else
                                invalidatedFields.Add("CityNoFound");
                        }
                        else
                            invalidatedFields.Add("CityNoFound");
                    }
                    else
                        invalidatedFields.Add("CityRequired");

                    if (!string.IsNullOrEmpty(dmlObject.Telefono1))
                    {
                        entidad.Telefono1 = dmlObject.Telefono1;
                    }
                    else
                    {
                        invalidatedFields.Add("PhoneNumber1Required");
                    }

                    if (!string.IsNullOrEmpty(dmlObject.Activo))
                    {
                        // Only "1" means true, so "0", "Y" or any other non-empty text makes the
                        // entity inactive. An empty value defaults to active.
                        if (dmlObject.Activo == "1")
                            entidad.Activo = true;
                        else
                            entidad.Activo = false;
                    }
                    else
                    {
                        entidad.Activo = true;
                    }

                    if (!string.IsNullOrEmpty(dmlObject.Productor))
                    {
                        // Productor and IsDummy follow the same "1" rule as Activo, but default to
                        // false when empty.
                        if (dmlObject.Productor == "1")
                            entidad.Productor = true;
                        else
                            entidad.Productor = false;
                    }
                    else
                    {
                        entidad.Productor = false;
                    }

                    if (!string.IsNullOrEmpty(dmlObject.IsDummy))
                    {
                        if (dmlObject.IsDummy == "1")
                            entidad.IsDummy = true;
                        else
                            entidad.IsDummy =false;
                    }
                    else
                    {
                        entidad.IsDummy = false;
                    }

                    // These fields are copied as given without validation. Only NumeroCorporativo
                    // is turned from null into an empty string.
                    entidad.NumeroCorporativo = dmlObject.NumeroCorporativo == null ? "" : dmlObject.NumeroCorporativo;
                    entidad.CP = dmlObject.CP;
                    entidad.Telefono2 = dmlObject.Telefono2;
                    entidad.Fax = dmlObject.Fax;
                    entidad.Contacto = dmlObject.Contacto;
                    entidad.PgWeb1 = dmlObject.PgWeb1;
                    entidad.PgWeb2 = dmlObject.PgWeb2;
                    entidad.Siglas = dmlObject.Siglas;
                    entidad.URLLogo = dmlObject.URLLogo;
                    entidad.Curp = dmlObject.Curp;
                    entidad.RepresentanteLegal = dmlObject.RepresentanteLegal;
                    entidad.RFCRepresentanteLegal = dmlObject.RFCRepresentanteLegal;
                    entidad.IdEntidadP = lInfo.IdCompany;
                    entidad.NEEC = dmlObject.NEEC;
                    entidad.CAAT = dmlObject.CAAT;
                    // Time zone, email and contact login are fixed values for every loaded entity,
                    // not read from the file.
                    entidad.IdTimeZone = 30;
                    entidad.Email = "";
                    entidad.LoginContacto = null;

                    // The row is saved only when no error key was collected. A single missing or
                    // unresolved field leaves the entity and address untouched.
                    if (invalidatedFields.Count == 0)
                    {
                        // Existing entities are matched by entity number within the current
                        // company. A positive id means update, anything else means insert, and
                        // result then holds the new id.
                        int result = eBLL.SelectIdEntidadforNumeroEntidad(new Entidad { IdEntidadP = entidad.IdEntidadP, NumeroEntidad = entidad.NumeroEntidad });
                        if (result > 0)
                        {
                            entidad.IdEntidad = result;
                            eBLL.Update(entidad);
                            //actualzia las tablas por entidad
                            if (entidad.EntityType != EntityObjectType.Order)
                            {
                                eBLL.UpdateEntityByEntity(entidad);
                            }
                        }
                        else
                        {
                            result = eBLL.Insert(entidad);
                            //inserta las tablas por entidad
                            if (entidad.EntityType != EntityObjectType.Order)
                            {
                                eBLL.InsertEntityByEntity(entidad);
                            }
                        }
                        AddressBLL addBLL = new AddressBLL(lInfo);
                        direccion.IdEntity = result;
                        // ExtendedAddress returns false on any lookup error as well as when no
                        // address exists. Either case leads to an insert.
                        if (!ExtendedAddress(result))
                            addBLL.insertAddess(direccion);
                        else
                        {
                            addBLL.updateAddress(direccion);
                        }

                        dmlObject.IsValid = true;
                    }
                    else
                    {
                        // The error keys are joined for display. For example, missing street and
                        // RFC give "StreetRequired<br>TaxIdRequired".
                        dmlObject.LogMessage = string.Join("<br>", invalidatedFields);
                        dmlObject.IsValid = false;
                    }
                }
                catch (Exception e)
                {
                    // An exception marks only this row invalid, recording the logged error id in
                    // its message, and the loop goes on with the next row.
                    int idError = ErrorLog.Insert(e);
                    messageLog = Errors.AnErrorOccurredWithTheId + idError;
                    dmlObject.LogMessage = messageLog;
                    dmlObject.IsValid = false;
                }

                // Valid, invalid and failed rows all count. The chained assignment keeps the
                // inherited ProcessedRecords and the stored process record equal, for example 4
                // becomes 5 in both.
                objPF.ProcessedRecords = ProcessedRecords = ProcessedRecords + 1;
                pfBLL.Update(objPF);
                eBLL.UpdateDataMassLoading_Entities(dmlObject);
                // The same query as before the loop fetches the next pending row after this one
                // has been saved.
                dmlObject = eBLL.SelectDataMassLoading_Entities(new DataMassLoading_Entities() { IdProcessingFile = IdProcess });
            }

            // A fresh check after the loop. A null result means nothing is left pending, so the
            // file can be marked Processed with the current UTC time as both its modification and
            // status-change time.
            DataMassLoading_Entities dataMassLoadingObject = eBLL.SelectDataMassLoading_Entities(new DataMassLoading_Entities() { IdProcessingFile = IdProcess });

            if (dataMassLoadingObject == null)
            {
                objPF.ProcessStatusSTR = Enums.ProcessStatusTool.GetCode(ProcessStatusType.Processed);
                objPF.LastModificationDateUTC = DateTime.UtcNow;
                objPF.LastStatusChangedUTC = DateTime.UtcNow;
                new ProcessingFilesDAL().UpdateStatusProcess(objPF);
            }
        }
        #endregion

        /// <summary>
        /// Reports whether the entity already has an address. Any exception is swallowed and
        /// reported as false.
        /// </summary>
        public bool ExtendedAddress(int idEntidad)
        {
        
            try
            {
                LoginInfo lInfo = LoginInfo.CurrentLoginInfo;
                AddressBLL addressBLL = new AddressBLL(lInfo);
                Address objAddressSelected = new Address();
                objAddressSelected.IdEntity = idEntidad;
                return addressBLL.ExistAddress(objAddressSelected);                
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
