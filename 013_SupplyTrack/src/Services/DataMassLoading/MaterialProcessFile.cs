/*
 * Drains the pending material rows of one mass-load processing file into the part catalogue. Run
 * repeatedly fetches a DataMassLoading_Material row for IdProcess and checks that the processing
 * file has not been stopped or cancelled. It then validates the row's company, type, descriptions,
 * units, country, tariff code, sizes, weights and procurement type, and either inserts a new part
 * or updates the existing one, together with its UMT and tariff-code links. Each row is written
 * back with an IsValid flag and a log message and counted in ProcessedRecords; once no row is
 * left, the file is marked Processed.
 */
namespace SupplyTrack.DataMassLoading
{
    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Enums;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    public class MaterialProcessFile : AbstractProcessFile   
    {
        /// <summary>
        /// Errors collected for a row block any part write for it, while warnings are only
        /// reported. An exception inside the per-row try is logged and ends that row alone, but
        /// failures in the status check or in the bookkeeping after the try escape Run.
        /// </summary>
        public override void Run()
        {
            LoginInfo userInfo = LoginInfo.CurrentLoginInfo;
            ParteBLL parteBLL = new ParteBLL(userInfo);
            ProcessingFiles processingFilesObj = new ProcessingFiles();
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(userInfo);
            ProcessingFilesDAL objProcessingFilesDAL = new ProcessingFilesDAL();
            DataMassLoading_Material model = parteBLL.SelectDataMassLoadingMaterial(new DataMassLoading_Material{ IdProcessingFile = IdProcess});
            string errorMessage = null;
            CatalogoBLL objCatalogBLL = new CatalogoBLL(userInfo);
            ParteUMTBLL parteUmtBLL = new ParteUMTBLL(userInfo);
            ParteModeloBLL parteParteNumBLL = new ParteModeloBLL(userInfo);
            CatMeasureUnitBLL measureUnitBLL = new CatMeasureUnitBLL(userInfo);
            CatCountryBLL countryBLL = new CatCountryBLL(userInfo);
            FraccionBLL FraccionBLL = new FraccionBLL(userInfo);
            SettingsBLL objSettingsBLL = new SettingsBLL(userInfo);

            // A fresh LoginInfo, separate from the current user's, backs the entity,
            // country-catalogue, HTS-insert and settings lookups below; it is shared across all
            // rows, and the update path sets its IdCompany.
            LoginInfo objLoginInfo = new LoginInfo();
            ParteModelo objParte;
            Catalogo catalogoUmp = null;
            Catalogo countryObj = null;
            // -1 means the part was not found, which sends the row down the insert path; any other
            // value is the existing part's id and makes the row an update.
            int idParte = -1;
            CatalogFinder catalogFinder = new CatalogFinder();            
            UbicacionBLL objLocationBLL = new UbicacionBLL(objLoginInfo);
            Ubicacion objLocation = new Ubicacion();
            Fraccion objFraccion = new Fraccion();
            Fraccion objFraccionSave;           
            ParteUMT parteUMT = null;
            Settings company;
            int idpartenumero = -1;
            string tempNumeroParte = string.Empty;
            StringBuilder sbMsgError = new StringBuilder();

            //Bool que nos indica si el registro se agregara o actualizara en la BD
            bool isInsert = true;

            List<string> logError, logWarning;

            while (model != null)
            {
                ProcessStatusType status;
                errorMessage = null;
                processingFilesObj.IdProcessingFile = IdProcess;
                processingFilesObj.ProcessType = "Materials";
                processingFilesObj = processingFilesBLL.SelectProcessingFilesDetail(processingFilesObj);
                // The processing file is re-read before every row, so a Stoped or Cancelled status
                // set during the run halts it between rows. The re-read object also replaces
                // processingFilesObj, and that object is what gets updated after the row.
                status = ProcessStatusTool.GetEnum(processingFilesObj.ProcessStatusType);
                if (status == ProcessStatusType.Stoped || status == ProcessStatusType.Cancelled)
                    break;

                try
                {
                    // Per-row state is rebuilt here so that nothing from the previous row, such as
                    // the update decision or the part id, leaks into this one.
                    objParte = new ParteModelo();
                    logError = new List<string>();
                    logWarning = new List<string>();
                    idpartenumero = -1;
                    idParte = -1;
                    isInsert = true;

                    string numeroCia = model.Company;

                    EntidadFinder entidadCia = new EntidadFinder();
                    entidadCia.NumeroEntidad = numeroCia;

                    CompaniaBLL objCompaniaBLL = new CompaniaBLL(LoginInfo.CurrentLoginInfo);
                    // Only the first matching company is used. An empty result makes the [0] index
                    // throw, and the catch turns that into an error-id message on the row; a match
                    // with IdEntidad -1 records InvalidCompany and skips every other check.
                    Compania cia = objCompaniaBLL.SelectCompanyNumber(entidadCia)[0];

                    if (cia.IdEntidad == -1)
                    {
                        logError.Add(Resources.LogMessages.InvalidCompany);
                    }
                    else
                    {
                        objParte.IdCompania = cia.IdEntidad;
                        
                        //validacion de tipo de parte, P -Pedimento , M- Manifestacion
                        if (!string.IsNullOrWhiteSpace(model.Type))
                        {
                            // Only the exact uppercase strings P and M are accepted, and TipoP is
                            // true for P. A blank type and an unknown one log different errors.
                            if (model.Type == "P" || model.Type == "M")
                            {
                                objParte.Tipo = Convert.ToChar(model.Type);
                                objParte.TipoP = model.Type == "P" ? true : false;
                            }
                            else
                                logError.Add(Resources.LogMessages.MaterialTypeNotValid);
                        }
                        else
                            logError.Add(Resources.SupplyTrack.MaterialType + Resources.SupplyTrack.Required);

                        EntidadBLL entBLL = new EntidadBLL(objLoginInfo);
                        EntidadFinder ent = new EntidadFinder();
                        IList<Entidad> iListEntidad = new List<Entidad>();
                        ent.IdEntidad = objParte.IdCompania;
                        // Supplies NumeroCompania, which ValidCompanyPart below needs. A missing
                        // entity logs InvalidCompany, but the remaining checks still run so the
                        // row reports all its errors at once.
                        iListEntidad = entBLL.SelectentityById(ent);
                        if (iListEntidad != null && iListEntidad.Count > 0)
                            objParte.NumeroCompania = iListEntidad[0].NumeroEntidad;
                        else
                            logError.Add(Resources.LogMessages.InvalidCompany);

                        /// validacion de numero de parte existente
                        tempNumeroParte = model.MaterialNumber;
                        objParte.NumeroParteCompania = model.MaterialNumber;
                        idParte = WebServiceValidation.ValidCompanyPart(tempNumeroParte, objParte.NumeroCompania, objParte.Tipo);

                        //para actualiza el numero de parte
                        if (idParte != -1)
                            isInsert = false;
                        
                        objParte.IdParte = idParte;
                        company = objSettingsBLL.SelectCompany(objParte.IdCompania);

                        // Only non-empty descriptions are copied onto the part. For an update, a
                        // missing description is left unset, and the cross-filling below applies
                        // only to inserts.
                        if (!string.IsNullOrEmpty(model.SpanishDescription))
                        {
                            objParte.DescParte = model.SpanishDescription;
                        }

                        if (!string.IsNullOrEmpty(model.EnglishDescription))
                        {
                            objParte.DescParteIngles = model.EnglishDescription;
                        }

                        // For a new part, a missing description is copied from the other language:
                        // an empty Spanish and an English "Bolt" give "Bolt" for both. With both
                        // present or both empty, the model values are used as they are.
                        if (isInsert)
                        {
                            if(string.IsNullOrEmpty(model.SpanishDescription) && !string.IsNullOrEmpty(model.EnglishDescription))
                            {
                                objParte.DescParte = model.EnglishDescription;
                            }else if(!string.IsNullOrEmpty(model.SpanishDescription) && string.IsNullOrEmpty(model.EnglishDescription))
                            {
                                objParte.DescParteIngles = model.SpanishDescription;
                            }
                            else
                            {
                                objParte.DescParte = model.SpanishDescription;
                                objParte.DescParteIngles = model.EnglishDescription;
                            }
                        }

                        /// Revisando la unidad medida del parte (UMP)
                        objParte.UMP = model.PUM;
                        catalogoUmp = new Catalogo();
                        catalogoUmp.Name = objParte.UMP;
                        catalogoUmp.IdDominio = 15;
                        // The unit name is resolved in catalogue domain 15; an unknown unit leaves
                        // IdUMP unset and adds neither an error nor a warning.
                        catalogoUmp = WebServiceValidation.validCatalog(catalogoUmp);
                        if (catalogoUmp != null)
                        {
                            objParte.IdUMP = catalogoUmp.IdCatalogo;
                        }

                        /// Revisando la pais de origen del parte
                        if (model.Country != null)
                        {
                            //Se obtiene pais alfa 2
                            string _coo = model.Country;
                            // Any non-null country, even an empty string, is looked up by
                            // StringVar2. No match is an error; otherwise its id becomes
                            // IdCountryOfOriginERP. The Pais set here is replaced later when a
                            // Mexican HTS is present.
                            objParte.Pais = _coo;
                            catalogFinder = new CatalogFinder();
                            catalogFinder.StringVar2 = _coo;
                            IList<CatCountry> countryObjlst = countryBLL.Select(catalogFinder);

                            if (countryObjlst.Count == 0)
                                logError.Add(Resources.LogMessages.InvalidCountryCode);
                            else
                                objParte.IdCountryOfOriginERP = (int)countryObjlst[0].IdCatalog;
                        }

                        /// Revisando el numero de HTS MEX
                        if (model.MexicanHTS != null)
                        {
                            objParte.HTSPlant = model.MexicanHTS;
                            // Dots are stripped before the lookup, so "8471.30.01" becomes
                            // "84713001".
                            objParte.HTSPlant = objParte.HTSPlant.Replace(".", "");
                            MaterialHTSConfigDetail hts_config = new MaterialHTSConfigDetail();
                            FraccionBLL hts_bll = new FraccionBLL(objLoginInfo);
                            CatalogoBLL countryCatBLL = new CatalogoBLL(objLoginInfo);
                            StringBuilder err_message = new StringBuilder();
                            // The HTS is always tied to the catalogue country whose StringVar3 is
                            // "MX", and that entry's id and code overwrite IdPais and Pais. If the
                            // entry is missing, an error is logged and IdPais keeps its initial
                            // value.
                            Catalogo countryObjTemp = countryCatBLL.selectCatalogoCountry(new Catalogo { StringVar3 = "MX" });
                            if (countryObjTemp != null)
                            {
                                int idCountry = countryObjTemp.IdCatalogo;
                                objParte.IdPais = idCountry;
                                objParte.Pais = countryObjTemp.StringVar3;
                            }
                            else
                            {
                                logError.Add(Resources.LogMessages.InvalidCountryCode);
                            }

                            
                            objFraccion = FraccionBLL.GetFraccionByFraccionNumber(objParte.HTSPlant, objParte.IdPais);

                            if (objFraccion != null)
                            {
                                objParte.IdFraccion = objFraccion.IdFraccion;
                                objParte.HTSPlant = objFraccion.Fraccion_Number;
                                objParte.HTSDescription = objFraccion.Descripcion;
                            }
                            else
                            {
                                // An unknown tariff code is created on the fly only when it has 6
                                // to 8 characters and the Mexico id was resolved. "847130" is
                                // inserted, while "8471300100" (10 characters) is not and leaves
                                // IdFraccion unset. The new code takes the part's Descripcion and
                                // is applied only if the insert returns an id above 0.
                                if (objParte.HTSPlant.Length >= 6 && objParte.HTSPlant.Length <= 8 && objParte.IdPais > 0)
                                {
                                    objFraccionSave = new Fraccion
                                    {
                                        IdPais = countryObjTemp.IdCatalogo,
                                        Fraccion_Number = objParte.HTSPlant
                                    };

                                    objFraccionSave.Descripcion = objParte.Descripcion; // Se guardará la misma descripción del parte.
                                    objFraccionSave.Activo = true;
                                    int res = hts_bll.Insert(objFraccionSave);
                                    if (res > 0)
                                    {
                                        objParte.IdFraccion = res;
                                        objParte.HTSPlant = objFraccionSave.Fraccion_Number;
                                        objParte.HTSDescription = objFraccionSave.Descripcion;
                                    }
                                }
                            }
                        }

                        /// Revisando si tiene UMT de su HTS, si no se la asigna
                        parteUMT = null;
                        // parteUMT was reset just above so that a UMT from the previous row cannot
                        // carry over. It is built only from a catalogue entry with IdCatalogo
                        // above 0. A null parteUMT later means an inserted part gets no UMT and an
                        // updated part has its stored UMT removed.
                        if (objParte.IdPais > 0)
                        {
                            Catalogo catUMT = new Catalogo();
                            int idUMT = FraccionBLL.GetHTScodeIdUMT(objParte.IdFraccion);
                            if (idUMT > 0)
                                catUMT = objCatalogBLL.Select(idUMT);
                            else
                                logWarning.Add(Resources.LogMessages.UMTNotFound.Replace("#UMT#", "No se encontro UMT para la fracción" + objParte.HTSPlant));
                            if (catUMT.IdCatalogo > 0)
                            {
                                parteUMT = new ParteUMT();
                                parteUMT.UMT = catUMT.Name;
                                parteUMT.IdUMT = catUMT.IdCatalogo;
                            }
                        }

                        /// Si la descripcion del HTS es vacio, se le asigna un NA
                        if (string.IsNullOrWhiteSpace(objParte.HTSDescription))
                        {
                            // "NA" fills an HTS description left blank by the steps above.
                            objParte.HTSDescription = "NA";
                        }

                        /// Asigna el alto, ancho y largo
                        objParte.Height = Convert.ToDecimal(model.High);
                        objParte.Width = Convert.ToDecimal(model.Width);
                        objParte.Length = Convert.ToDecimal(model.Length);

                        /// Asigna el peso neto y el peso bruto
                        string netWeightStr = model.NetWeight;
                        // Convert.ToDecimal maps a null string to 0 and throws FormatException on
                        // non-numeric text, which sends the row to the catch. Parsing follows the
                        // current culture's decimal separator.
                        decimal netWeight = Convert.ToDecimal(model.NetWeight);
                        string weightStr = model.Weight;
                        decimal grossWeight = Convert.ToDecimal(model.Weight);
                        objParte.NetWeight = netWeight;
                        objParte.Peso = grossWeight;

                        /// Asigna la procedencia por defecto
                        objParte.Origin = 'D';
                        objParte.IdProcessingFile = model.IdProcessingFile;
                        objParte.Activo = true;
                        // A procurement type that matches nothing only adds a warning, so the row
                        // can still be saved without IdProcurementType; a blank one is not looked
                        // up at all.
                        if (!string.IsNullOrWhiteSpace(model.ProcurementType))
                        {
                            string procurementT = model.ProcurementType;
                            ProcurementTypeBLL bll = new ProcurementTypeBLL(userInfo);
                            ProcurementType procT = new ProcurementType();
                            IList<ProcurementType> lst = new List<ProcurementType>();
                            procT.Procurementtype = procurementT;
                            lst = bll.SelectItemCategoryByProcurementType(procT);
                            if (lst.Count > 0)
                            {
                                objParte.IdProcurementType = lst[0].IdProcurementType;
                            }
                            else
                            {
                                logWarning.Add(Resources.LogMessages.InvalidProcurementType);
                            }
                        }

                    }

                    // Rows with any error are not written; the part record and its links are
                    // touched only here, though a new tariff code may already have been inserted
                    // above.
                    if (logError.Count == 0)
                    {
                        if (isInsert == true)
                        {
                            // Insert returns the new part id, which the UMT and tariff-code links
                            // below need, so it must run first.
                            objParte.IdParte = parteParteNumBLL.Insert(objParte);
                            idpartenumero = objParte.IdParte;

                            if (parteUMT != null)
                            {
                                parteUMT.IdParte = objParte.IdParte;
                                // The UMT is upserted: inserted when the part has none yet,
                                // otherwise updated.
                                if (parteUmtBLL.Select(parteUMT.IdParte) == null)
                                    parteUmtBLL.insertUMT(parteUMT);
                                else
                                    parteUmtBLL.Update(parteUMT);
                            }

                            //Actualiza fracciones default
                            objFraccionSave = FraccionBLL.GetFraccionByFraccionNumber(objParte.HTSPlant, objParte.IdPais);
                            // The code is looked up again by the final HTSPlant and IdPais so the
                            // link uses the stored id, including one created above. No link is
                            // made when nothing matches.
                            if (objFraccionSave != null && objFraccionSave.IdFraccion > 0)
                            {
                                parteParteNumBLL.UpdateRelMaterialHTSCodeV2(objParte.IdParte, objFraccionSave.IdFraccion, objParte.IdPais);
                            }
                        }
                        else
                        {
                            // Updates the existing part found by ValidCompanyPart, then keeps its
                            // UMT in step: upsert when one was resolved, and delete the stored one
                            // when none was.
                            parteParteNumBLL.UpdateParteModeloFromWSDML(objParte);
                            idpartenumero = objParte.IdParte;                           

                            if (parteUMT != null)
                            {
                                parteUMT.IdParte = objParte.IdParte;
                                if (parteUmtBLL.Select(parteUMT.IdParte) == null)
                                    parteUmtBLL.insertUMT(parteUMT);
                                else
                                    parteUmtBLL.Update(parteUMT);
                            }
                            else
                            {
                                parteUMT = new ParteUMT();
                                parteUMT.IdParte = objParte.IdParte;
                                if (parteUmtBLL.Select(parteUMT.IdParte) != null)
                                {
                                    parteUmtBLL.deleteUMT(parteUMT);                                    
                                }
                            }


                            Settings settingsCompany = new Settings();
                            SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);
                            settingsCompany = settingsBLL.SelectCompany(objParte.IdCompania);
                            // A per-company setting gates the country-of-origin refresh for
                            // updated parts; inserts never run it.
                            if (settingsCompany.UpdateCoutryOfOriginParts)
                            {
                                ParteModeloBLL parteModeloBLL = new ParteModeloBLL(objLoginInfo);
                                if ((objParte.IdCountryOfOriginERP != -1) || (objParte.IdCountryOfOriginERP == null))
                                    parteModeloBLL.UpdateCountryOrigenParteXProveedor(objParte.IdParte);
                            }

                            // Sets the part's company on the shared login info before building the
                            // settings object that reads the MaterialHTSCodeUpdate flag; the
                            // change persists into later rows.
                            objLoginInfo.IdCompany = objParte.IdCompania;
                            SettingsBLL objSettingsBLL1 = new SettingsBLL(objLoginInfo);
                            bool updateHTSCode = objSettingsBLL1.SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult;
                            // An update refreshes its tariff-code links only when this setting is
                            // on, whereas an insert always links.
                            if (updateHTSCode == true)
                            {
                                objFraccionSave = FraccionBLL.GetFraccionByFraccionNumber(objParte.HTSPlant, objParte.IdPais);
                                if (objFraccionSave != null && objFraccionSave.IdFraccion > 0)
                                {
                                    PartHTSCodeBLL partHTSCodeBLL = new PartHTSCodeBLL(objLoginInfo);
                                    PartHTSCode partHTSCode = new PartHTSCode();
                                    partHTSCode.IdCountry = objParte.IdPais;
                                    partHTSCode.IdHTSCode = objParte.IdFraccion;
                                    partHTSCode.IdParte = objParte.IdParte;
                                    parteParteNumBLL.UpdateRelMaterialHTSCodeV2(objParte.IdParte, objFraccionSave.IdFraccion, objParte.IdPais);
                                    partHTSCodeBLL.UpdateHTSCodebyIdParteIdCountry(partHTSCode);
                                }
                            }
                        }
                        // A valid row keeps its warnings joined with <br>, for example "A<br>B",
                        // or an empty string when there are none.
                        model.LogMessage = string.Join("<br>", logWarning);
                        model.IsValid = true;                       
                    }
                    else
                    {
                        // An invalid row reports only its errors; any warnings gathered alongside
                        // them are dropped.
                        model.LogMessage = string.Join("<br>", logError);
                        model.IsValid = false;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is stored through ErrorLog, and the row shows only the
                    // returned log id appended to a fixed message; the run then continues with the
                    // next row.
                    int ErrorLogId = ErrorLog.Insert(ex);
                    errorMessage = Resources.Errors.AnErrorOccurredWithTheId + ErrorLogId;
                    model.LogMessage = errorMessage;
                    model.IsValid = false;
                }

                // Every row counts as processed, whether valid, invalid or failed, and the count
                // is saved on the processing file after each row.
                processingFilesObj.ProcessedRecords = ++ProcessedRecords;
                processingFilesBLL.Update(processingFilesObj);
                parteBLL.UpdateDataMassLoadingMaterial(model);
                // The next row is fetched only after this one is saved, so the loop ends when the
                // query returns null or the status check breaks out.
                model = parteBLL.SelectDataMassLoadingMaterial(new DataMassLoading_Material{ IdProcessingFile = IdProcess});
            }

            // Fetching once more tells a finished run from an interrupted one: after a stop or
            // cancel, rows remain and the status is left as it is.
            model = parteBLL.SelectDataMassLoadingMaterial(new DataMassLoading_Material { IdProcessingFile = IdProcess });
            if (model == null)
            {
                // The status code and both UTC timestamps are set on the last-read processing file
                // object before the status update writes it.
                processingFilesObj.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Processed);
                processingFilesObj.LastModificationDateUTC = DateTime.UtcNow;
                processingFilesObj.LastStatusChangedUTC = DateTime.UtcNow;
                objProcessingFilesDAL.UpdateStatusProcess(processingFilesObj);
            }
        }
    }
}
