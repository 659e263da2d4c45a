/*
 * Imports a staged batch of location rows into location records, one row at a time. Run fetches a
 * pending row for the current process id and re-reads the process status so that a cancel stops
 * the loop. It turns the row's text fields into a Ubicacion plus a separate Address, and collects
 * a message code for every missing or unmatched field. Rows with no messages are saved through
 * clsUbicacion.Aplicar, and their address is inserted or updated depending on ExtendedAddress.
 * Rows with messages, or that throw, are marked invalid with a log text; every row bumps the
 * shared counter and is written back before the next is fetched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Data.OleDb;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Tools;
namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Supplies the locations version of Run; IdProcess and ProcessedRecords are not declared here
    /// and come from AbstractProcessFile.
    /// </summary>
    public class LocationsProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Runs until no staged row is returned or the process is found cancelling or cancelled,
        /// then marks the process Complete only if the final select comes back empty.
        /// </summary>
        public override void Run()
        {
            LoginInfo _loginInfo = LoginInfo.CurrentLoginInfo;
            UbicacionBLL _locationsBLL = new UbicacionBLL(_loginInfo);
            ProcessingFiles _processingFilesLocations = new ProcessingFiles();
            ProcessingFilesBLL _processingFilesBLL = new ProcessingFilesBLL(_loginInfo);
            ProcessingFilesDAL _processingFilesDAL = new ProcessingFilesDAL();
            // The first row to work on; the same select with the same filter is used for every
            // later row, so the loop moves forward only if that select stops returning a row once
            // it has been updated.
            DataMassLoading_Locations _datamassloading = _locationsBLL.SelectDataMassLoading_Locations(new DataMassLoading_Locations { IdProcessingFile = IdProcess });
            string strError = null;
            CatalogoBLL locationsCatalogBLL = new CatalogoBLL(_loginInfo);
            // A single catalog query object created once for the whole run; some lookups below
            // replace it, and others write into whichever instance is current at that moment.
            Catalogo locationsObjCatalog = new Catalogo();
            Catalogo catalogObj;
            Ubicacion ubicacion;
            Address address;
            int countLoadedDataMass;
            CauseBLL causeBLL = new CauseBLL(_loginInfo);
            string strFieldName = string.Empty;
            string strLookedUpValue = string.Empty;
            Entidad entidad = new Entidad();
            EntidadBLL entidadBLL = new EntidadBLL(_loginInfo);
            int yards;
            List<string> validationLogs;

            // A null row means nothing is left for this process id, including on the very first
            // select, in which case the body never runs.
            while (_datamassloading != null)
            {
                // Reset per row so that a message from one row does not leak into the next.
                strError = null;
                strFieldName = string.Empty;
                strLookedUpValue = string.Empty;
                _processingFilesLocations.IdProcessingFile = IdProcess;
                _processingFilesLocations.ProcessType = "Locations";
                // The process detail is read again for every row, so a cancel requested while the
                // import is running takes effect before the next row is touched, not only at the
                // start.
                _processingFilesLocations = _processingFilesBLL.SelectProcessingFilesDetail(_processingFilesLocations);

                var _processStatus = ProcessStatusTool.GetEnum(_processingFilesLocations.ProcessStatusType);
                if (_processStatus == ProcessStatusType.Cancelling || _processStatus == ProcessStatusType.Cancelled)
                {
                    // Leaves without touching the current row, so it stays as staged and is not
                    // counted.
                    break;
                }

                try
                {
                    // Fresh objects per row, so values resolved for one row never carry into the
                    // next; every check appends to validationLogs instead of stopping, so all of a
                    // row's problems are reported together.
                    ubicacion = new Ubicacion();
                    address = new Address();
                    validationLogs = new List<string>();

                    #region 1
                    if (!string.IsNullOrEmpty(_datamassloading.TipoUbicacion))
                    {
                        locationsObjCatalog.StringVar1 = _datamassloading.TipoUbicacion;
                        catalogObj = new Catalogo();
                        catalogObj = locationsCatalogBLL.selectCatalogoTypeUbicaciones(locationsObjCatalog);
                        if (catalogObj != null)
                        {
                            ubicacion.IdTipoUbicacion = catalogObj.IdCatalogo;
                        }
                        else
                        {
                            validationLogs.Add("LocationTypeNoFound");
                        }
                    }
                    else
                    {
                        validationLogs.Add("LocationTypeRequired");
                    }
                    #endregion 1

                    #region 2
                    if (!string.IsNullOrEmpty(_datamassloading.Entidad))
                    {
                        // Resolves the entity number within the logged-in company to an id; a
                        // result of zero or less is treated as not found.
                        yards = entidadBLL.SelectIdEntidadforNumeroEntidad(new Entidad
                        {
                            IdEntidadP = _loginInfo.IdCompany,
                            NumeroEntidad = _datamassloading.Entidad
                        });
                        if (yards > 0)
                        {
                            ubicacion.IdEntidad = yards;
                        }
                        else
                        {
                            validationLogs.Add("EntityNumberNoFound");
                        }
                    }
                    else
                    {
                        validationLogs.Add("EntityNumberRequired");
                    }
                    #endregion 2

                    #region 3
                    if (!string.IsNullOrEmpty(_datamassloading.NumeroUbicacion))
                    {
                        ubicacion.NumeroUbicacion = _datamassloading.NumeroUbicacion;
                    }
                    else
                    {
                        validationLogs.Add("LocationNumberRequired");
                    }
                    #endregion 3

                    #region 4
                    if (!string.IsNullOrEmpty(_datamassloading.Descripcion))
                    {
                        ubicacion.Descripcion = _datamassloading.Descripcion;
                    }
                    else
                    {
                        validationLogs.Add("DescriptionRequired");
                    }
                    #endregion 4

                    #region 5
                    if (!string.IsNullOrEmpty(_datamassloading.Domicilio))
                    {
                        // The street goes both to the Address, which keeps each part in its own
                        // field, and to Domicilio, which is built up as one space-joined string.
                        address.Street = _datamassloading.Domicilio;
                        ubicacion.Domicilio = _datamassloading.Domicilio;
                    }
                    else
                    {
                        validationLogs.Add("StreetRequired");
                    }
                    #endregion 5

                    #region 6
                    if (!string.IsNullOrEmpty(_datamassloading.ExtNumber))
                    {
                        address.ExtNumber = _datamassloading.ExtNumber;
                        // Example: street "Main St", exterior "12", interior "B" and neighborhood
                        // "Centro" give Domicilio "Main St 12 B Centro".
                        ubicacion.Domicilio = ubicacion.Domicilio + " " + _datamassloading.ExtNumber;
                    }
                    else
                    {
                        validationLogs.Add("ExtNumberRequired");
                    }
                    #endregion 6

                    #region 7
                    if (!string.IsNullOrEmpty(_datamassloading.IntNumber))
                    {
                        address.IntNumber = _datamassloading.IntNumber;
                        ubicacion.Domicilio = ubicacion.Domicilio + " " + _datamassloading.IntNumber;
                    }
                    else
                    {
                        // Interior number and neighborhood are optional; when absent they become
                        // empty strings on the Address and add nothing to Domicilio.
                        address.IntNumber = "";
                    }
                    #endregion 7

                    #region 8
                    if (!string.IsNullOrEmpty(_datamassloading.Neighborhood))
                    {
                        address.Neighborhood = _datamassloading.Neighborhood;
                        ubicacion.Domicilio = ubicacion.Domicilio + " " + _datamassloading.Neighborhood;
                    }
                    else
                    {
                        address.Neighborhood = "";
                    }
                    #endregion 8

                    #region 9
                    var countryFound = false;
                    if (!string.IsNullOrEmpty(_datamassloading.Pais))
                    {
                        // A new query object is made here so fields left from earlier lookups do
                        // not reach the country query; the lookup is scoped by IdDominio.
                        locationsObjCatalog = new Catalogo();
                        locationsObjCatalog.StringVar2 = _datamassloading.Pais;
                        locationsObjCatalog.IdDominio = 1;
                        catalogObj = new Catalogo();
                        catalogObj = locationsCatalogBLL.SelectCountryInCatalogoPXCatalogoH(locationsObjCatalog);
                        if (catalogObj != null)
                        {
                            ubicacion.IdPais = catalogObj.IdCatalogo;
                            countryFound = true;
                        }
                        else
                        {
                            validationLogs.Add("CountryNoFound");
                        }
                    }
                    else
                    {
                        validationLogs.Add("CountryRequired");
                    }
                    #endregion 9

                    #region 10
                    var stateFound = false;
                    if (!string.IsNullOrEmpty(_datamassloading.Estado))
                    {
                        // The state lookup is scoped to the country id found above, so it only
                        // runs when the country matched; an unmatched country with a given state
                        // yields StateNoFound, while an unmatched state inside a found country
                        // yields EstadoNoFound.
                        if (countryFound)
                        {
                            locationsObjCatalog = new Catalogo();
                            locationsObjCatalog.IdCatalogo = ubicacion.IdPais;
                            locationsObjCatalog.StringVar2 = _datamassloading.Estado;
                            locationsObjCatalog.IdDominio = 23;
                            catalogObj = new Catalogo();
                            catalogObj = locationsCatalogBLL.SelectCatalogoPXCatalogoH(locationsObjCatalog);
                            if (catalogObj != null)
                            {
                                ubicacion.IdEstado = catalogObj.IdCatalogo;
                                // StringVar3 of the matched catalog entry is stored as the state
                                // text alongside its id.
                                ubicacion.Estado = catalogObj.StringVar3;
                                stateFound = true;
                            }
                            else
                            {
                                validationLogs.Add("EstadoNoFound");
                            }
                        }
                        else
                        {
                            validationLogs.Add("StateNoFound");
                        }
                    }
                    else
                    {
                        validationLogs.Add("StateRequired");
                    }
                    #endregion 10

                    #region 11
                    if (!string.IsNullOrEmpty(_datamassloading.Ciudad))
                    {
                        // Scoped to the state id in the same way; the same CityNoFound code is
                        // logged whether the city itself was not matched or the state before it
                        // was not found.
                        if (stateFound)
                        {
                            locationsObjCatalog = new Catalogo();
                            locationsObjCatalog.IdCatalogo = ubicacion.IdEstado;
                            locationsObjCatalog.Nombre = _datamassloading.Ciudad;
                            locationsObjCatalog.IdDominio = 10;
                            catalogObj = new Catalogo();
                            catalogObj = locationsCatalogBLL.SelectCityCatalogoPXCatalogoH(locationsObjCatalog);
                            if (catalogObj != null)
                            {
                                ubicacion.IdCiudad = catalogObj.IdCatalogo;
                                ubicacion.Ciudad = catalogObj.StringVar3;
                            }
                            else
                            {
                                validationLogs.Add("CityNoFound");
                            }
                        }
                        else
                        {
                            // Example: empty country, state "X" and city "Y" log CountryRequired,
                            // then StateNoFound, then CityNoFound, and the row is not saved.
                            validationLogs.Add("CityNoFound");
                        }
                    }
                    else
                    {
                        validationLogs.Add("CityRequired");
                    }
                    #endregion 11

                    #region 12
                    // The postal code is copied as given, with no required check.
                    ubicacion.CP = _datamassloading.CP;
                    #endregion 12

                    #region 13
                    if (!string.IsNullOrEmpty(_datamassloading.Activo))
                    {
                        // Only the exact text "1" means true; "0", "yes" or any other value means
                        // false.
                        if (_datamassloading.Activo == "1")
                            ubicacion.Activo = true;
                        else
                            ubicacion.Activo = false;
                    }
                    else
                    {
                        // An empty Activo defaults to true, unlike the other flags in this row,
                        // which default to false.
                        ubicacion.Activo = true;
                    }
                    #endregion 13

                    #region 14
                    if (!string.IsNullOrEmpty(_datamassloading.Nacional))
                    {
                        if (_datamassloading.Nacional == "1")
                            ubicacion.Nacional = true;
                        else
                            ubicacion.Nacional = false;
                    }
                    else
                    {
                        ubicacion.Nacional = false;
                    }
                    #endregion 14

                    #region 15
                    // -1 stands for no customs match; Aduana is optional, so an empty or unknown
                    // value adds no message and -1 is passed on to the save.
                    var customsFound = -1;
                    if (!string.IsNullOrEmpty(_datamassloading.Aduana))
                    {
                        // This object is whichever one the country, state or city step last
                        // assigned, so fields those lookups set are still on it when the customs
                        // text is added.
                        locationsObjCatalog.StringVar1 = _datamassloading.Aduana;
                        catalogObj = new Catalogo();
                        catalogObj = locationsCatalogBLL.SelectAduanaID(locationsObjCatalog);
                        if (catalogObj != null)
                        {
                            customsFound = catalogObj.IdCatalogo;
                        }
                    }
                    #endregion 15

                    #region 16
                    if (!string.IsNullOrEmpty(_datamassloading.YMS))
                    {
                        if (_datamassloading.YMS == "1")
                            ubicacion.YMS = true;
                        else
                            ubicacion.YMS = false;
                    }
                    else
                    {
                        ubicacion.YMS = false;
                    }
                    #endregion 16

                    #region 17
                    if (!string.IsNullOrEmpty(_datamassloading.WMS))
                    {
                        if (_datamassloading.WMS == "1")
                            ubicacion.WMS = true;
                        else
                            ubicacion.WMS = false;
                    }
                    else
                    {
                        ubicacion.WMS = false;
                    }
                    #endregion 17

                    #region 18
                    DateTime timeLimit;
                    // An empty or unparseable time limit is skipped silently, leaving TimeLimit as
                    // the new Ubicacion had it.
                    if (DateTime.TryParse(_datamassloading.TimeLimit, out timeLimit))
                    {
                        ubicacion.TimeLimit = timeLimit;
                    }
                    #endregion 18

                    #region 19
                    if (!string.IsNullOrEmpty(_datamassloading.Bank))
                    {
                        if (_datamassloading.Bank == "1")
                            ubicacion.Bank = true;
                        else
                            ubicacion.Bank = false;
                    }
                    else
                    {
                        ubicacion.Bank = false;
                    }
                    #endregion 19

                    #region 20
                    if (!string.IsNullOrEmpty(_datamassloading.CanReceive))
                    {
                        if (_datamassloading.CanReceive == "1")
                            ubicacion.CanReceive = true;
                        else
                            ubicacion.CanReceive = false;
                    }
                    else
                    {
                        ubicacion.CanReceive = false;
                    }
                    #endregion 20

                    #region 21
                    if (!string.IsNullOrEmpty(_datamassloading.Inspection))
                    {
                        if (_datamassloading.Inspection == "1")
                            ubicacion.Inspection = true;
                        else
                            ubicacion.Inspection = false;
                    }
                    else
                    {
                        ubicacion.Inspection = false;
                    }
                    #endregion 21

                    #region 22
                    if (!string.IsNullOrEmpty(_datamassloading.AutoReleaseFinalConfirmation))
                    {
                        if (_datamassloading.AutoReleaseFinalConfirmation == "1")
                            ubicacion.AutoReleaseFinalConfirmation = true;
                        else
                            ubicacion.AutoReleaseFinalConfirmation = false;
                    }
                    else
                    {
                        ubicacion.AutoReleaseFinalConfirmation = false;
                    }
                    #endregion 22

                    #region 23
                    if (!string.IsNullOrEmpty(_datamassloading.IsRecintoFiscal))
                    {
                        if (_datamassloading.IsRecintoFiscal == "1")
                            ubicacion.IsRecintoFiscal = true;
                        else
                            ubicacion.IsRecintoFiscal = false;
                    }
                    else
                    {
                        ubicacion.IsRecintoFiscal = false;
                    }
                    #endregion 23

                    // The row is saved only when every check above passed; any message at all
                    // means nothing is written for it except the log text.
                    if (validationLogs.Count == 0)
                    {
                        #region find
                        IList<Ubicacion> ubics = new List<Ubicacion>();
                        // Looks for an existing location with the same entity id and location
                        // number, so that re-importing a row can target it.
                        ubics = _locationsBLL.SelectUbicacionCompania(new UbicacionFinder
                        {
                            IdEntidad = ubicacion.IdEntidad,
                            NumeroUbicacion = _datamassloading.NumeroUbicacion,
                        });
                        // int.MinValue is what reaches Aplicar when no match exists; otherwise the
                        // id of the first match is used, even if several rows match.
                        int idUbicacion = int.MinValue;
                        if (ubics.Count > 0)
                        {
                            idUbicacion = ubics[0].IdUbicacion;
                        }
                        #endregion find

                        // The value returned here is used as the location id for the address
                        // below; int.MinValue is also passed in the position between CanReceive
                        // and Inspection.
                        var location = clsUbicacion.Aplicar
                            (ApplicationSettings.ConnectionString,
                            idUbicacion, ubicacion.IdTipoUbicacion, ubicacion.IdEntidad,
                            ubicacion.NumeroUbicacion, ubicacion.Descripcion,
                            ubicacion.Domicilio, ubicacion.IdCiudad,
                            ubicacion.Estado, ubicacion.Ciudad, ubicacion.IdPais,
                            ubicacion.IdEstado, ubicacion.CP,
                            ubicacion.Activo, ubicacion.Nacional, customsFound, ubicacion.YMS, ubicacion.WMS, ubicacion.TimeLimit
                            , ubicacion.Bank, ubicacion.CanReceive, int.MinValue, ubicacion.Inspection, ubicacion.AutoReleaseFinalConfirmation, ubicacion.IsRecintoFiscal);

                        #region address
                        var addressBll = new AddressBLL(_loginInfo);
                        address.IdLocation = location;
                        // If ExtendedAddress reports an address for this location it is updated,
                        // otherwise one is inserted; because ExtendedAddress returns false on any
                        // exception, a failed check leads to an insert.
                        if (!ExtendedAddress(location)) addressBll.insertAddess(address);
                        else addressBll.updateAddress(address);
                        #endregion address

                        _datamassloading.IsValid = true;
                    }
                    else
                    {
                        // Message codes are joined with "<br>", for example
                        // "CountryRequired<br>StateNoFound<br>CityNoFound".
                        _datamassloading.LogMessage = string.Join("<br>", validationLogs);
                        _datamassloading.IsValid = false;
                    }
                }
                catch (Exception exc)
                {
                    // ErrorLog.Insert returns a number that is appended to the generic error text,
                    // so the row's message points to the stored exception.
                    countLoadedDataMass = ErrorLog.Insert(exc);
                    strError = Errors.AnErrorOccurredWithTheId + countLoadedDataMass;
                    _datamassloading.LogMessage = strError;
                    _datamassloading.IsValid = false;
                }

                // The counter goes up for valid, invalid and failed rows alike, so it counts rows
                // handled, not rows saved.
                _processingFilesLocations.ProcessedRecords = ++ProcessedRecords;
                _processingFilesBLL.Update(_processingFilesLocations);
                // The row must be written back before the next select, because the next row comes
                // from the same select with the same filter.
                _locationsBLL.UpdateDataMassLoading_Locations(_datamassloading);
                _datamassloading = _locationsBLL.SelectDataMassLoading_Locations(new DataMassLoading_Locations { IdProcessingFile = IdProcess });
            }

            // Selected again after the loop, so the status is changed only when this select
            // returns null; after a cancel the row left unprocessed is normally still returned and
            // the status is not touched.
            _datamassloading = _locationsBLL.SelectDataMassLoading_Locations(new DataMassLoading_Locations { IdProcessingFile = IdProcess });
            if (_datamassloading == null)
            {
                _processingFilesLocations.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Complete);
                // Both timestamps use UTC and are set together with the Complete status.
                _processingFilesLocations.LastModificationDateUTC = DateTime.UtcNow;
                _processingFilesLocations.LastStatusChangedUTC = DateTime.UtcNow;
                _processingFilesDAL.UpdateStatusProcess(_processingFilesLocations);
            }
        }

        /// <summary>
        /// Reports whether an address is already stored for the given location id; any exception
        /// raised while checking is swallowed and turned into false.
        /// </summary>
        public bool ExtendedAddress(int idLocation)
        {
            try
            {
                LoginInfo _loginInfo = LoginInfo.CurrentLoginInfo;
                AddressBLL _AddresBLL = new AddressBLL(_loginInfo);
                Address _ObjectAddress = new Address();
                _ObjectAddress.IdLocation = idLocation;
                return _AddresBLL.ExistAddress(_ObjectAddress);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
