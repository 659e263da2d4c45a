/*
 * Runs a bulk-load job that assigns fractions, looked up by HTS code, to existing company
 * materials. Run reads each staged row of job IdProcess in turn and validates its type, material
 * number, country and HTS code. When every check passes, it rewrites the part's fraction, its
 * unit-of-measure rows and its HTS relations. Each row gets a log message and a valid flag written
 * back to staging, and the shared ProcessingFiles record's processed count goes up after every
 * row. The loop stops when no row is returned or the job is canceled or in error, and only the
 * first case marks the job finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using Excel = Microsoft.Office.Interop.Excel;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using System.Text;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.DataMassLoading
{
    public class FraccionesxMaterialesProcessFile : AbstractProcessFile
    {

        public override void Run()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            // When the current login has no user but the job carries its own login values, those
            // values are copied in, so every BLL built below runs with them.
            if (string.IsNullOrEmpty(login.Login) && !string.IsNullOrEmpty(liLogin))
            {
                login.Login = liLogin;
                login.IdCompany = liIdCompany;
                login.Culture = liCulture;
                login.Rights = liRights;
            }
            
            var BLL_Obj = new ParteBLL(login);

            var pf = new ProcessingFiles();
            var pfBLL = new ProcessingFilesBLL(login);
            DAL.ProcessingFilesDAL pfDAL = new DAL.ProcessingFilesDAL();

            var dml = new DataMassLoading_FraccionesxMaterialesBLL(login);
            // Fetches a staged row for this job, and the same call at the end of the loop fetches
            // the next one. The loop runs until it returns null, so each row must stop being
            // returned once its update below is written.
            var Obj = dml.SelectDML_FraccionesxMateriales(new DataMassLoading_FraccionesxMateriales() { IdProcessingFile = IdProcess });
            string status = null;

            var Catalogo_BLL = new CatalogoBLL(login);
            var ParteUMT_BLL = new ParteUMTBLL(login);
            var ParteModelo_BLL = new ParteModeloBLL(login);
            var CatMeasureUnit_BLL = new CatMeasureUnitBLL(login);
            var CatCountry_BLL = new CatCountryBLL(login);
            var Fraccion_BLL = new FraccionBLL(login);
            var Settings_BLL = new SettingsBLL(login);
            // _login is a second login object, separate from login. Its IdCompany is set from the
            // validated part before PartHTSCodeBLL is built from it.
            var _login = new LoginInfo();
            ParteModelo ParteModelo;

            int IdModeloCompania = -1;
            var Catalogofinder = new CatalogFinder();
            var Ubicacion_BLL = new UbicacionBLL(_login);
            var Ubicacion = new Ubicacion();
            var Fraccion = new Fraccion();
            Fraccion FraccionObj;
            int idFraccion = -1;
            string MaterialNumber = string.Empty;
            var LogBuilder = new StringBuilder();

            while (Obj != null)
            {
                status = null;
                pf.IdProcessingFile = IdProcess;
                pf.ProcessType = "FraccionesxMateriales";
                // The job record is reloaded for every row, so a cancel or error status set
                // elsewhere is seen before the next row is handled. The reload also replaces pf,
                // so the counters set below are written onto fresh values.
                pf = pfBLL.SelectProcessingFilesDetail(pf);
                var ProcessStatus = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                if (ProcessStatus == ProcessStatusType.CANCELED || ProcessStatus == ProcessStatusType.ERROR)
                {
                    break;
                }
                try
                {
                    ParteModelo = new ParteModelo();
                    List<string> MessagesError = new List<string>();
                    List<string> Messages = new List<string>();

                    // These are reset for each row so that values from the previous row never
                    // carry over into this one.
                    idFraccion = -1;
                    IdModeloCompania = -1;

                    ParteModelo.IdCompania = login.IdCompany;

                    if (!string.IsNullOrWhiteSpace(Obj.Type))
                    {
                        // Only "P" and "M" are accepted, and TipoP is true only for "P". Tipo must
                        // be set here, before the material check below passes it to the part
                        // lookup.
                        if (Obj.Type == "P" || Obj.Type == "M")
                        {
                            ParteModelo.Tipo = Convert.ToChar(Obj.Type);
                            ParteModelo.TipoP = (Obj.Type == "P" ? true : false);
                        }
                        else
                        {
                            MessagesError.Add(Resources.LogMessages.MaterialTypeNotValid);
                        }

                    }
                    else
                    {
                        MessagesError.Add(Resources.SupplyTrack.MaterialType + " " + Resources.SupplyTrack.Required);
                    }

                    // validacion materialnumber
                    if (string.IsNullOrWhiteSpace(Obj.MaterialNumber))
                    {
                        MessagesError.Add(Resources.SupplyTrack.MaterialNumber + " " + Resources.SupplyTrack.Required);
                    }
                    else
                    {
                        MaterialNumber = Obj.MaterialNumber;
                        ParteModelo.NumeroParteCompania = Obj.MaterialNumber;
                        var entidad = new EntidadFinder();
                        entidad.IdEntidad = login.IdCompany;
                        var Entidad_BLL = new EntidadBLL(login);
                        // Reads the entity for the login's company and uses the first result's
                        // NumeroEntidad as the company number for the part lookup.
                        var entidadobj = Entidad_BLL.SelectentityById(entidad);
                        ParteModelo.NumeroCompania = entidadobj[0].NumeroEntidad;
                        // ValidCompanyPart returns -1 when no part matches that number, company
                        // and type. That value still goes into IdParte, but the added error keeps
                        // the row from being applied.
                        IdModeloCompania = WebServiceValidation.ValidCompanyPart(MaterialNumber, ParteModelo.NumeroCompania, ParteModelo.Tipo);
                        if (IdModeloCompania == -1)
                        {
                            MessagesError.Add(Resources.LogMessages.PartNotExist.Replace("{0}", MaterialNumber));
                        }
                        ParteModelo.IdParte = IdModeloCompania;
                    }


                    // validacion  Country
                    if (string.IsNullOrWhiteSpace(Obj.Country))
                    {
                        MessagesError.Add(Resources.SupplyTrack.CountryRequiredField);
                    }

                    // A missing HTS is an error. A present HTS is resolved even when earlier
                    // checks already failed, so all of the row's messages are gathered in one
                    // pass.
                    if (Obj.HTS != null)
                    {
                        ParteModelo.HTSPlant = Obj.HTS;
                        // Dots are stripped before the lookup, e.g. "8471.30.01" becomes
                        // "84713001". On a match, HTSPlant is replaced with the catalog's own
                        // Fraccion_Number.
                        ParteModelo.HTSPlant = ParteModelo.HTSPlant.Replace(".", "");
                        var MaterialHTSConfigdetail = new MaterialHTSConfigDetail();

                        var fraccionbll = new FraccionBLL(_login);
                        var CatalogoBLL = new CatalogoBLL(_login);
                        var hts = new StringBuilder();

                        // The country is matched on the catalog's StringVar3 field. When nothing
                        // matches, IdPais is left as it was and the fraction lookup below still
                        // runs with it.
                        var CatCountry = CatalogoBLL.selectCatalogoCountry(new Catalogo() { StringVar3 = Obj.Country });
                        if (CatCountry != null)
                        {
                            var idCountry = CatCountry.IdCatalogo;
                            ParteModelo.IdPais = idCountry;
                            ParteModelo.Pais = CatCountry.StringVar3;
                        }
                        else
                        {
                            MessagesError.Add(Resources.LogMessages.InvalidCountryCode);
                        }

                        Fraccion = Fraccion_BLL.GetFraccionByFraccionNumber(ParteModelo.HTSPlant, ParteModelo.IdPais);

                        if (Fraccion != null)
                        {
                            ParteModelo.IdFraccion = Fraccion.IdFraccion;
                            ParteModelo.HTSPlant = Fraccion.Fraccion_Number;
                            ParteModelo.HTSDescription = Fraccion.Descripcion;
                        }
                        else
                        {
                            MessagesError.Add(Resources.SupplyTrack.HTSCodeNotValid.Replace("{0}", ParteModelo.HTSPlant));
                        }
                    }
                    else
                    {
                        MessagesError.Add(Resources.SupplyTrack.HTSCodeRequieredField);
                    }

                    // Changes are written only when no validation message was collected. Otherwise
                    // the collected messages become the row's log.
                    if (MessagesError.Count == 0)
                    {
                        idFraccion = ParteModelo.IdParte;
                        _login.IdCompany = ParteModelo.IdCompania;

                        // The fraction is looked up again with the same number and country, and
                        // the writes happen only for a positive IdFraccion.
                        FraccionObj = Fraccion_BLL.GetFraccionByFraccionNumber(ParteModelo.HTSPlant, ParteModelo.IdPais);


                        if (FraccionObj != null)
                        {
                            if (FraccionObj.IdFraccion > 0)
                            {
                                //Obtengo idCompañia para usar en el otro BLL
                                var partHTSCode_BLL = new PartHTSCodeBLL(_login);
                                var partHTSCode = new PartHTSCode();
                                partHTSCode.IdCountry = ParteModelo.IdPais;
                                partHTSCode.IdHTSCode = ParteModelo.IdFraccion;
                                partHTSCode.IdParte = ParteModelo.IdParte; ;
                                ParteModelo tmpPart = new ParteModelo();
                                tmpPart.IdParte = ParteModelo.IdParte;
                                tmpPart.IdFraccion = ParteModelo.IdFraccion; // Fraccion Update
                                tmpPart.IdPais = ParteModelo.IdPais;
                                tmpPart.HTSDescription = FraccionObj.Descripcion;// Fraccion Update


                                //Borrar registros existentes
                                clsPartes.EliminarPartesUMT(ApplicationSettings.ConnectionString, tmpPart.IdParte);

                                // Insertar el valor de la UMed recibido desde el WS
                                if (FraccionObj.IdUnidadMedida > 0)
                                {
                                    clsPartes.InsertarPartesUMT(ApplicationSettings.ConnectionString, tmpPart.IdParte, FraccionObj.IdUnidadMedida);
                                }

                                // These three updates apply the fraction to the part record, to
                                // its material–HTS relation and to its HTS code for this country.
                                ParteModelo_BLL.updateMaterialFraccion(tmpPart);
                                ParteModelo_BLL.UpdateRelMaterialHTSCodeV2(ParteModelo.IdParte, FraccionObj.IdFraccion, ParteModelo.IdPais);
                                partHTSCode_BLL.UpdateHTSCodebyIdParteIdCountry(partHTSCode);
                            }
                        }

                        // Nothing is ever added to Messages, so a successful row gets an empty log
                        // message.
                        Obj.LogMessage = string.Join("<br>", Messages);
                        Obj.IsValid = true;
                    }

                    else
                    {
                        Obj.LogMessage = string.Join("<br>", MessagesError);
                        Obj.IsValid = false;
                    }

                }
                catch (Exception ex)
                {
                    // Any exception fails only this row. It is logged, its error id goes into the
                    // row's message, and the loop moves on to the next row.
                    var errorLogID = ErrorLog.Insert(ex);
                    status = Resources.Errors.AnErrorOccurredWithTheId + errorLogID;
                    Obj.LogMessage = status;
                    Obj.IsValid = false;
                }

                // ProcessedRecords is the counter this object keeps across rows. It is incremented
                // and copied to pf, then stored, before the row itself is saved and the next one
                // fetched.
                pf.ProcessedRecords = ProcessedRecords += 1;
                pfBLL.Update(pf);
                
                dml.UpdateDataMassLoading_FraccionesxMateriales(Obj);
                Obj = dml.SelectDML_FraccionesxMateriales(new DataMassLoading_FraccionesxMateriales() { IdProcessingFile = IdProcess });
            }

            // A row still returned here means the loop ended on a canceled or error status. The
            // job is therefore marked finished only when every row has been handled.
            Obj = dml.SelectDML_FraccionesxMateriales(new DataMassLoading_FraccionesxMateriales() { IdProcessingFile = IdProcess });
            if (Obj == null) 
            {
                //update process  & records
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.FINISHED);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = DateTime.UtcNow;
                pfDAL.UpdateStatusProcess(pf);
            }
            
            
        }
    }
}
