/*
 * Business-layer access to parts and part-location-supplier relations: each method builds a fresh
 * DAL object and, in most of them, points its Map at the mapper inherited from the base class
 * before returning or forwarding what the DAL yields. InsertObjectPart2, ApplyInspection and
 * DeleteInspection run each DAL write between BeginTransaction and CommitTransaction on that
 * mapper and roll back before rethrowing. The Select override rewrites the finder before querying:
 * a PendingForWMS request is turned into a YMSPendingForWMS value taken from the destination
 * location, and company, culture and WMSReception are stamped on it. IsValidPart and UnidadMedida
 * build on these selects to return a single part or a unit name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using SupplyTrack.Framework.DBHelper;
using DB.SQLServerHelper;

namespace SupplyTrack.BLL
{
    public class ParteBLL : GenericCatalogBLL<Parte, ParteDAL, int, ParteModeloFinder>
    {
        /// <summary>
        /// Keeps no state of its own; the login info is handed to the base class.
        /// </summary>
        public ParteBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Inserts the part inside one transaction on the shared mapper and returns the id the DAL
        /// reports; on failure nothing is returned and the exception propagates after rollback.
        /// </summary>
        public virtual int InsertObjectPart2(Parte part)
        {
            ParteDAL dbObj = new ParteDAL();
            // Assigning the shared mapper ties the DAL's insert to the transaction begun in the
            // try block.
            dbObj.Map      = mapper;

            int idparte = 0;

            try
            {
                mapper.BeginTransaction();
                idparte = dbObj.InsertObjectPart2(part);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // BeginTransaction itself may be what failed, so rollback is attempted only when a
                // session is open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }

            return idparte;
        }

        /// <summary>
        /// Unlike the base version, passes the current Culture along with the id to the DAL.
        /// </summary>
        public override Parte Select(int id)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            Parte obj = null;

            obj = dbObj.Select(id, Culture);
            return obj;
        }

        public IList<Parte> SelectListParts(Parte param)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            IList<Parte> listObj = new List<Parte>();

            listObj = dbObj.SelectListParts(param);
            return listObj;
        }

        /// <summary>
        /// Overwrites the caller's IdCompania, Activo and Culture before querying, so the finder
        /// object is changed for the caller too; for example a finder sent with Activo false is
        /// still queried with Activo true.
        /// </summary>
        public IList<Parte> SelectParts(ParteModeloFinder parteFinder)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            parteFinder.IdCompania  = idCompany;
            parteFinder.Activo      = true;
            parteFinder.Culture     = culture; 
            IList<Parte> objs = null;
            try
            {
                objs = dbObj.Select(parteFinder);
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // The new exception carries the original message text only, not the original
                // exception object, so its type and stack trace are not kept.
                throw new System.Exception("Error - Tier:DAL; Location:ParteBLL.cs; Class:ParteDAL; Method:Select;\n" + e.Message);
            }

            return objs;
        }

        /// <summary>
        /// Each relation is validated and inserted in its own transaction, so earlier items stay
        /// committed when a later one fails; with three items where the second has Frequency 0, the
        /// first is saved, a validation exception is thrown and the third is never reached.
        /// </summary>
        public void ApplyInspection(IList<RelPartLocationSupplier> lisRelPartLocationSupplier)
        {
            RelPartLocationSupplierDAL dbObj = new RelPartLocationSupplierDAL();
            dbObj.Map = mapper;
            foreach (RelPartLocationSupplier relPartLocationSupplier in lisRelPartLocationSupplier)
            {
                // Part, supplier and location ids and the frequency must all be at least 1; zero
                // or negative values stop the loop before any database call for this item.
                if (relPartLocationSupplier.IdPart < 1 || relPartLocationSupplier.IdSupplier < 1 || relPartLocationSupplier.IdLocation < 1 || relPartLocationSupplier.Frequency < 1)
                {
                    throw new SupplyTrackValidationException("1BLL135");
                }
                try
                {
                    mapper.BeginTransaction();
                    dbObj.Insert(relPartLocationSupplier);
                    mapper.CommitTransaction();
                }
                catch (Exception e)
                {
                    mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; Location:ParteBLL.cs; Class:RelPartLocationSupplierDAL; Method:Insert;\n" + e.Message);
                }
            }
        }

        /// <summary>
        /// Checks the same three ids as ApplyInspection, but not Frequency, then removes the row
        /// with a physical delete inside a single transaction.
        /// </summary>
        public void DeleteInspection(RelPartLocationSupplier relPartLocationSupplier)
        {
            if (relPartLocationSupplier.IdPart < 1 || relPartLocationSupplier.IdSupplier < 1 || relPartLocationSupplier.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL136");
            }

            RelPartLocationSupplierDAL dbObj = new RelPartLocationSupplierDAL();
            dbObj.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dbObj.PhysicalDelete(relPartLocationSupplier);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:ParteBLL.cs; Class:RelPartLocationSupplierDAL; Method:PhysicalDelete;\n" + e.Message);
            }
        }

        public override IList<Parte> Select(ParteModeloFinder parteModeloFinder)
        {
            IList<Parte> listObject = new List<Parte>();
            ParteDAL objDAL = new ParteDAL();
            objDAL.Map = mapper;

            // Either WMS flag sends the query through the rewriting branch; otherwise the finder
            // reaches the DAL unchanged.
            if(parteModeloFinder.PendingForWMS.Equals(true) || parteModeloFinder.YMSPendingForWMS.Equals(true))
            {
                UbicacionDAL objUbicDAL;
                try
                {
                    // Only PendingForWMS triggers the location lookup: with PendingForWMS true and
                    // a destination location whose YMS is true, YMSPendingForWMS becomes true; a
                    // missing location or YMS false makes it false. When only YMSPendingForWMS was
                    // set, it stays true.
                    if(parteModeloFinder.PendingForWMS.Equals(true))
                    {
                        objUbicDAL = new UbicacionDAL();
                        objUbicDAL.Map = mapper;
                        Ubicacion ubicacionSearch = new Ubicacion();
                        ubicacionSearch = objUbicDAL.Select(parteModeloFinder.IdDestinationLocation);
                        
                        if (ubicacionSearch != null && ubicacionSearch.YMS.Equals(true))
                                parteModeloFinder.YMSPendingForWMS = true;
                        else
                            parteModeloFinder.YMSPendingForWMS = false;
                    }
                }
                catch (Exception e)
                {
                    mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; Location:ParteBLL.cs; Class:UbicacionDAL; Method:Select;\n" + e.Message);
                }
                
                // PendingForWMS is cleared once translated, and the finder, which the caller still
                // holds, is left with this company, culture and WMSReception true.
                parteModeloFinder.PendingForWMS         = false;
                parteModeloFinder.IdCompania            = idCompany;
                parteModeloFinder.Culture               = culture;
                parteModeloFinder.IdDestinationLocation = parteModeloFinder.IdDestinationLocation;
                parteModeloFinder.WMSReception           = true;

                try
                {
                    listObject = objDAL.Select(parteModeloFinder);
                }
                catch (Exception e)
                {
                    mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; Location:ParteBLL.cs; Class:ParteDAL; Method:Select;\n" + e.Message);
                }
            }
            else
            {
                // Here IdCompania and Culture are not stamped, so the caller's values are used as
                // given.
                try
                {
                    listObject = objDAL.Select(parteModeloFinder);
                }
                catch (Exception e)
                {
                    mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; Location:ParteBLL.cs; Class:ParteDAL; Method:Select;\n" + e.Message);
                }
            }

            return listObject;
        }

        /// <summary>
        /// The following methods forward their argument to the matching ParteDAL method on the
        /// shared mapper and return its result without extra handling.
        /// </summary>
        public IList<Parte> SelectAnexoFromParte(ParteModeloFinder parteModeloFinder)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            IList<Parte> listObj = new List<Parte>();

            listObj = dbObj.SelectAnexoFromParte(parteModeloFinder);
            return listObj;
        }


        public IList<Parte> SelectServicePartSearch(ParteModeloFinder parteModeloFinder) {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            IList<Parte> listObj = new List<Parte>();

            listObj = dbObj.SelectServicePartSearch(parteModeloFinder);
            return listObj;
        }
        public IList<Parte> SelectPartById(Parte parte)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            IList<Parte> listObj = new List<Parte>();

            listObj = dbObj.SelectPartById(parte);
            return listObj;
        }

        public decimal SelectPartByIdp(int IdParte)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            Decimal dec = new decimal(0);

            dec = dbObj.SelectPartByIdp(IdParte);
            return dec;
        }

        public IList<Parte> SelectPartsForAffidavit(ParteModeloFinder objParteModeloFinder)
        {
            ParteDAL dbObj = new ParteDAL();
            dbObj.Map = mapper;
            IList<Parte> listObj = new List<Parte>();

            listObj = dbObj.SelectPartsForAffidavit(objParteModeloFinder);
            return listObj;
        }

        /// <summary>
        /// Runs the Select override above with only NumeroParteCompania set and returns the first
        /// match, or null when the list is null or empty.
        /// </summary>
        public Parte IsValidPart(string partNumber)
        {
            IList<Parte> list;
            Parte p = null;
            ParteModeloFinder finder = new ParteModeloFinder();
            finder.NumeroParteCompania = partNumber;
            list = this.Select(finder);
            if (list != null && list.Count > 0)
            {
                p = list[0];
            }
            return p;
        }

        public IList<Parte> SelectPartXNumber(ParteModeloFinder finder) {
            ParteDAL dbObj = new ParteDAL();
            IList<Parte> listObj = new List<Parte>();
            dbObj.Map = mapper;
            
            listObj = dbObj.SelectPartXNumber(finder);
            return listObj;
        }

        public IList<Parte> SelectModelXNumber(ParteModeloFinder finder)
        {
            ParteDAL dbObj = new ParteDAL();
            IList<Parte> listObj = new List<Parte>();
            dbObj.Map = mapper;

            listObj = dbObj.SelectModelXNumber(finder);
            return listObj;
        }

        /// <summary>
        /// Uses LoginInfo.CurrentLoginInfo and a new ParteBLL rather than this instance, reads the
        /// first part's IdUMP and looks it up as a catalogue entry; with culture en-US the entry's
        /// Name is returned, with any other culture its Nombre, and an empty string when the part
        /// or entry is not found.
        /// </summary>
        public string UnidadMedida(int Idparte)
        {
            LoginInfo loginInfoGeneric = LoginInfo.CurrentLoginInfo;
            string UnidadMedida = string.Empty;
            ParteBLL objParteBLL = new ParteBLL(loginInfoGeneric);
            Parte objParte = new Parte();
            IList<Parte> listParte = new List<Parte>();
            objParte.IdParte = Idparte;
            listParte = objParteBLL.SelectPartById(objParte);
            Catalogo ctgUMP = new Catalogo();
            CatalogoBLL objCBLL = new CatalogoBLL(loginInfoGeneric);
            if (listParte.Count > 0)
            {
                ctgUMP.IdCatalogo = listParte[0].IdUMP;
                ctgUMP = objCBLL.selectObjCatalogo(ctgUMP);
                if (ctgUMP != null)
                {
                    UnidadMedida = loginInfoGeneric.Culture == "en-US" ? ctgUMP.Name : ctgUMP.Nombre;
                }
            }
            return UnidadMedida;
        }

        /// <summary>
        /// From here on each method forwards its argument to a new ParteDAL and returns the result;
        /// no Map is assigned and no exception handling is added.
        /// </summary>
        public IList<Parte> SelectOnlyId(Parte finder) {
            ParteDAL dbObj = new ParteDAL();
            
            return dbObj.SelectOnlyId(finder);
        }

        public IList<Parte> SelectPartForCrossDockByPartNumber(ParteModeloFinder finder)
        {
            ParteDAL dbObj = new ParteDAL();

            return dbObj.SelectPartForCrossDockByPartNumber(finder);
        }

        public bool IsRelatedToDocuments(int IdParte)
        {
            ParteDAL ParteDAL = new ParteDAL();

            return ParteDAL.IsRelatedToDocuments(IdParte);
        }

        public bool existAsModelo(ParteModeloFinder finder)
        {
            ParteDAL ParteDAL = new ParteDAL();

            return ParteDAL.existAsModelo(finder);
        }

        public bool existAsParte(ParteModeloFinder finder)
        {
            ParteDAL ParteDAL = new ParteDAL();

            return ParteDAL.existAsParte(finder);
        }

        public IList<Parte> SelectParteForProductionLine(Parte param)
        {
            ParteDAL ParteDAL = new ParteDAL();

            return ParteDAL.SelectParteForProductionLine(param);
        }

        public DataMassLoading_Material SelectDataMassLoadingMaterial(DataMassLoading_Material objDMLMaterial)
        {
            ParteDAL ParteDAL = new ParteDAL();

            return ParteDAL.SelectDataMassLoadingMaterial(objDMLMaterial);
        }

        public void UpdateDataMassLoadingMaterial(DataMassLoading_Material objDMLMaterial)
        {
            ParteDAL ParteDAL = new ParteDAL();
            ParteDAL.UpdateDataMassLoadingMaterial(objDMLMaterial);
        }

        public IList<DataMassLoading_Material> SelectDMLMaterialByIdProcessingFile(int IdProcessingFile)
        {
            ParteDAL ParteDAL = new ParteDAL();

            return ParteDAL.SelectDMLMaterialByIdProcessingFile(IdProcessingFile);
        }

        public void DeleteDataMassLoadingMaterial(int IdDataMassLoading_Material)
        {
            ParteDAL ParteDAL = new ParteDAL();
            ParteDAL.DeleteDataMassLoadingMaterial(IdDataMassLoading_Material);
        }

        /// <summary>
        /// Parte serves only as a parameter carrier here: the company id list goes in
        /// NumeroCompania, the search value in NumeroProveedor, io in ServiceNumber and the current
        /// culture in FraccionMX.
        /// </summary>
        public IList<ObjectWS> GetListPartNumber(String IDsCompanias, string value, String io) 
        {

            ParteDAL objDAL = new ParteDAL();
            Parte p_objParte = new Parte();
            p_objParte.NumeroCompania = IDsCompanias;
            p_objParte.NumeroProveedor = value;
            p_objParte.ServiceNumber = io;
            p_objParte.FraccionMX = LoginInfo.CurrentLoginInfo.Culture;

            return objDAL.GetListPartNumber(p_objParte);
        }     
    }
}
