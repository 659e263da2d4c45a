/*
 * Processes one uploaded mass-load file of material-to-supplier or customer links, one row at a
 * time. Run repeatedly fetches the next row the select returns for IdProcess. It rechecks the
 * file's status so that a file pending approval or cancelled stops between rows. It validates the
 * row's company, part, supplier, unit, country and users, then inserts or updates a PartsXSupplier
 * record. Errors and warnings go back to the staging row with an IsValid flag, and the file's
 * processed count is saved after each row. When no row is left afterwards, the file is marked
 * Successful.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using static SupplyTrack.Global;

namespace SupplyTrack.DataMassLoading
{
    public class MaterialsSupplierCutomerProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Stays -1 until the loop handles its first row; from then on it holds the logged-in
        /// user's company, not the company named in the row.
        /// </summary>
        protected int g_idCompany = -1;

        public override void Run()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ProcessingFilesBLL bll = new ProcessingFilesBLL(loginInfo);
            CatMaterialTypeBLL matTypeBll = new CatMaterialTypeBLL(loginInfo);
            PartesProveedorUMTBLL parteProveedorBLL = new PartesProveedorUMTBLL(loginInfo);
            PartsXSupplierBLL partBLL = new PartsXSupplierBLL(loginInfo);
            CatMeasureUnitBLL unitBll = new CatMeasureUnitBLL(loginInfo);
            CatCurrencyBLL currBll = new CatCurrencyBLL(loginInfo);
            CatCountryBLL countryBll = new CatCountryBLL(loginInfo);
            CatalogoBLL matTreatmentBLL = new CatalogoBLL(loginInfo);
            UbicacionBLL plantBLL = new UbicacionBLL(loginInfo);
            EntidadBLL suppBLL = new EntidadBLL(loginInfo);
            CatalogoBLL methodValBLL = new CatalogoBLL(loginInfo);
            SettingsBLL settingsBLL = new SettingsBLL(loginInfo);
            UserBLL usrBLL = new UserBLL(loginInfo);


            ProcessingFilesDAL dalProcess = new ProcessingFilesDAL();
            ProcessingFiles processfile = new ProcessingFiles();
            PartsXSupplier parteProveedor = new PartsXSupplier();
            Catalogo parteCatalogo = new Catalogo();
            Ubicacion ubicacion = new Ubicacion();

            IList<CatMeasureUnit> units = new List<CatMeasureUnit>();
            IList<Catalogo> methodValuation;
            IList<User> users;
            bool IsNew = true;
            bool checkLogAndProceed = true;

            // The select is keyed only by IdProcess, so the loop advances only because each
            // handled row is updated before the next select; the loop ends only when the select
            // returns null.
            DataMassLoading_MaterialsSupplierCutomer detail = partBLL.SelectDataMassLoadingMaterialSC(
                new DataMassLoading_MaterialsSupplierCutomer()
                {
                    IdProcessingFile = IdProcess
                }
            );
            while (detail != null)
            {
                string errorMessage = null;
                string Temp = string.Empty;
                string company = string.Empty;

                processfile.IdProcessingFile = IdProcess;
                processfile.ProcessType = "MaterialsXSupplierCustomer";
                // Status is reread for every row, so a change made while rows run takes effect
                // before the next row; the break leaves the remaining rows unprocessed.
                processfile = bll.SelectProcessingFilesDetail(processfile);
                ProcessStatusType EnumStatus = ProcessStatusTool.GetEnum(processfile.ProcessStatusType);
                if (EnumStatus == ProcessStatusType.PendingForApproval || EnumStatus == ProcessStatusType.Canceled)
                {
                    break;
                }
                try
                {
                    g_idCompany = loginInfo.IdCompany;

                    partBLL = new PartsXSupplierBLL(loginInfo);
                    parteProveedorBLL = new PartesProveedorUMTBLL(loginInfo);
                    plantBLL = new UbicacionBLL(loginInfo);
                    usrBLL = new UserBLL(loginInfo);
                    methodValBLL = new CatalogoBLL(loginInfo);
                    unitBll = new CatMeasureUnitBLL(loginInfo);
                    countryBll = new CatCountryBLL(loginInfo);
                    matTypeBll = new CatMaterialTypeBLL(loginInfo);
                    currBll = new CatCurrencyBLL(loginInfo);
                    parteProveedor = new PartsXSupplier();
                    IsNew = true;
                    #region Validate data
                    List<string> messageError = new List<string>();
                    List<string> messageWarning = new List<string>();

                    parteProveedor.CompanyNumber = detail.Company;


                    // Each Valid* check returns -1 on failure; an unknown company skips all other
                    // validation for the row, so its log shows only that one error.
                    int idCompany = WebServiceValidation.ValidCompany(detail.Company);
                    if (idCompany == -1)
                        messageError.Add(Resources.LogMessages.InvalidCompany);
                    else
                    {
                        parteProveedor.IdCompania = idCompany;
                        parteProveedor.CompanyPartNumber = detail.MaterialNumber;

                        // Any EntityType other than "P" is checked as 'M' for the part, but the
                        // supplier check converts the raw EntityType, so a null or multi-character
                        // value makes Convert.ToChar throw and the catch records the row as an
                        // error.
                        char entityType = 'M';

                        if (detail.EntityType == "P")
                            entityType = 'P';

                        int idParte = WebServiceValidation.ValidCompanyPart(detail.MaterialNumber, detail.Company, entityType);
                        if (idParte == -1)
                            messageError.Add(Resources.LogMessages.InvalidCompanyPartNumber);
                        else
                            parteProveedor.IdParte = idParte;

                        parteProveedor.SupplierNumber = detail.SupplierCustomer;

                        int idSupplier = WebServiceValidation.ValidChildEntity(parteProveedor.IdCompania, parteProveedor.SupplierNumber, Convert.ToChar(detail.EntityType));
                        if (idSupplier == -1)
                            messageError.Add(Resources.LogMessages.InvalidSupplier);
                        else
                            parteProveedor.IdProveedor = idSupplier;

                        parteProveedor.SupplierPartNumber = detail.SupplierCustomerMaterialNumber;
                        PartsXSupplierFinder ParteProveedorFinder = new PartsXSupplierFinder();
                        ParteProveedorFinder.CompanyPartNumber = detail.MaterialNumber;
                        ParteProveedorFinder.SupplierNumber = detail.SupplierCustomer;
                        ParteProveedorFinder.SupplierPartNumber = detail.SupplierCustomerMaterialNumber;
                        ParteProveedorFinder.CompanyNumber = detail.Company;

                        // Existing links are matched by company, part number, supplier and
                        // supplier part number; when any match, the first one's id is reused and
                        // the row becomes an update.
                        IList<PartsXSupplier> PartList = partBLL.Select(ParteProveedorFinder);

                        if (PartList.Count > 0)
                        {
                            IsNew = false;
                            parteProveedor.IdParteProveedor = PartList[0].IdParteProveedor;
                        }

                        parteProveedor.CUM = detail.CUM;

                        // An empty unit code is replaced by a fixed default code, which must
                        // itself exist in the unit catalog or the row fails with an invalid-unit
                        // error naming it.
                        if (string.IsNullOrEmpty(parteProveedor.CUM))
                            parteProveedor.CUM = "SINUMP";

                        CatalogFinder objCatlg = new CatalogFinder();
                        objCatlg.Nombre = parteProveedor.CUM;
                        units = unitBll.Select(objCatlg);
                        if (units.Count == 0)
                            messageError.Add(Resources.LogMessages.InvalidUnit + " " + Resources.SupplyTrack.CUM + " : " + parteProveedor.CUM);
                        else
                            parteProveedor.IdUMC = (int)units[0].IdCatalog;

                        ParteBLL pBLL = new ParteBLL(loginInfo);
                        Parte parte = new Parte();
                        // IdParte is left unset when the part check failed; the row already
                        // carries an error then, so whatever factor is computed is never saved.
                        parte = pBLL.Select(parteProveedor.IdParte);

                        // When the part's IdUMP equals the supplier unit IdUMC, the factor must be
                        // 1. For example, with IdUMP 7, IdUMC 7 and a file factor of 12, the code
                        // saves 1 and adds a SameUMC_UMP warning, while IdUMC 9 keeps 12. When the
                        // part is missing or has no positive IdUMP, Factor is not set from the
                        // row.
                        if (parte != null && parte.IdUMP > 0)
                        {
                            if ((parte.IdUMP == parteProveedor.IdUMC) && detail.Factor != 1)
                            {
                                parteProveedor.Factor = 1;
                                messageWarning.Add(Resources.LogMessages.SameUMC_UMP);

                            }
                            else
                            {
                                parteProveedor.Factor = (float)detail.Factor;

                            }
                        }
                        parteProveedor.ApplyFactorOnlyToThisPartAndSupplier = true;


                        // The valuation method is optional: the text is stored as given, and when
                        // catalog domain 35 has an entry with that text, its id is stored too. An
                        // unknown value adds no error and leaves IdMethodOfValuation unset.
                        if (!string.IsNullOrEmpty(detail.MethodValuation))
                        {
                            parteProveedor.MethodOfValuation = detail.MethodValuation;

                            CatalogoFinder methodFndr = new CatalogoFinder();
                            methodFndr.IdDominio = 35;
                            methodFndr.StringVar1 = (string)detail.MethodValuation;
                            methodValuation = methodValBLL.Select(methodFndr);
                            if (methodValuation.Count != 0)
                            {
                                parteProveedor.IdMethodOfValuation = methodValuation[0].IdCatalogo;
                            }
                        }

                        objCatlg = new CatalogFinder();

                        // Country is optional, but a code that is given and not found is an error.
                        if (!string.IsNullOrEmpty(detail.OriginCountry))
                        {
                            objCatlg.StringVar2 = detail.OriginCountry;
                            IList<CatCountry> countries = new List<CatCountry>();

                            countries = countryBll.Select(objCatlg);

                            if (countries.Count == 0)
                                messageError.Add(Resources.LogMessages.InvalidCountryCode);
                            else
                            {
                                parteProveedor.IdCountry = (int)countries[0].IdCatalog;
                            }


                        }


                        // Dimensions and weights are cast to float and copied without range
                        // checks.
                        parteProveedor.Height = (float)detail.High;
                        parteProveedor.Width = (float)detail.Width;
                        parteProveedor.Length = (float)detail.Length;
                        parteProveedor.Weight = (float)detail.NetWeight;
                        parteProveedor.PesoBruto = (float)detail.GrossWeight;
                        parteProveedor.DedicatedTime = detail.DedicatedTime;
                        parteProveedor.TransitTime = detail.TransitTime;
                        parteProveedor.HandlingTime = detail.HandlingTime;
                        parteProveedor.Porcentaje = detail.Percentage;
                        parteProveedor.SOLMERENCode = detail.SOLMEREN;
                        parteProveedor.Rev = detail.REV;
                        parteProveedor.BuyerUserName = detail.Buyer;
                        // Buyer and planner arrive as emails and are stored as the first matching
                        // user's login. The buyer uses the active-users select and the planner the
                        // general email select; a given email with no match is an error.
                        if (!string.IsNullOrEmpty(detail.Buyer))
                        {
                            UserFinder userFinder = new UserFinder();
                            userFinder.Email = detail.Buyer;
                            users = usrBLL.SelectActiveUsersByEmail(userFinder);

                            if (users.Count == 0)
                                messageError.Add(Resources.LogMessages.InvalidUserName);
                            else
                            {
                                parteProveedor.BuyerLogin = users[0].Login;
                            }
                        }

                        parteProveedor.PlannerUserName = detail.Planner;
                        if (!string.IsNullOrEmpty(detail.Planner))
                        {
                            UserFinder userFinder = new UserFinder();
                            userFinder.Email = detail.Planner;
                            users = usrBLL.SelectUserByEmail(userFinder);

                            if (users.Count == 0)
                                messageError.Add(Resources.LogMessages.InvalidUserName);
                            else
                            {
                                parteProveedor.PlannerLogin = users[0].Login;
                            }
                        }

                        parteProveedor.Origin = 'D';
                        parteProveedor.IdProcessingFile = detail.IdProcessingFile;

                        // DateTime.MinValue is treated as an empty cell, so these dates keep their
                        // default instead of being overwritten with it.
                        if (detail.CustomBrokerExpiration != DateTime.MinValue) parteProveedor.CustomBrokerExpiration = detail.CustomBrokerExpiration;
                        if (detail.ExpirationCarrier != DateTime.MinValue) parteProveedor.ExpirationCarrier = detail.ExpirationCarrier;
                    }
                    // Only a row with no errors is saved; warnings alone still let it save and go
                    // into LogMessage joined with HTML line breaks.
                    if (messageError.Count == 0)
                    {
                        if (IsNew)
                        {
                            int id = partBLL.InsertPartSupplierDML(parteProveedor);
                        }
                        else
                        {
                            partBLL.UpdatePartSupplierDML(parteProveedor);
                            IsNew = true;
                        }
                        detail.IsValid = true;

                        if (messageWarning.Count > 0)
                        {
                            detail.LogMessage = string.Join("<br>", messageWarning);
                        }
                    }
                    else
                    {
                        // A failed row keeps all its errors, joined the same way, and nothing is
                        // written to PartsXSupplier.
                        detail.LogMessage = string.Join("<br>", messageError);
                        detail.IsValid = false;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // An exception in any step is logged and only its error id goes into the row's
                    // message, so the loop continues with the next row.
                    int idError = ErrorLog.Insert(ex);
                    Temp = Resources.Errors.AnErrorOccurredWithTheId + idError;
                    detail.LogMessage = Temp;
                    detail.IsValid = false;

                }
                // Progress is saved after every row, failed ones included, so the count is of
                // handled rows, not successful ones.
                ProcessedRecords = ProcessedRecords + 1;
                processfile.ProcessedRecords = ProcessedRecords;
                bll.Update(processfile);
                partBLL.UpdateDataMassLoadingMaterialSC(detail);
                detail = partBLL.SelectDataMassLoadingMaterialSC(
                    new DataMassLoading_MaterialsSupplierCutomer()
                    {
                        IdProcessingFile = IdProcess
                    }
                );
            }

            // One more select after the loop tells a natural end (no rows left) from a break on
            // pending approval or cancellation, which leaves rows behind and keeps the current
            // status.
            detail = partBLL.SelectDataMassLoadingMaterialSC(
                new DataMassLoading_MaterialsSupplierCutomer()
                {
                    IdProcessingFile = IdProcess
                }
            );
            if (detail == null)
            {
                processfile.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Successful);
                processfile.LastModificationDateUTC = DateTime.UtcNow;
                processfile.LastStatusChangedUTC = DateTime.UtcNow;
                dalProcess.UpdateStatusProcess(processfile);
            }
        }
    }
}
