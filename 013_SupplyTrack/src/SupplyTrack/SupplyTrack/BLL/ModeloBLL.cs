/*
 * Model (Modelo) business rules on top of the generic catalog layer. The methods build a DAL, give
 * it the inherited mapper, and fill company, culture or status fields on the finder they receive.
 * All but SelectModeloWS run the DAL call between BeginTransaction and CommitTransaction on that
 * mapper. On failure they roll back and rethrow. Select first checks whether a WMS-pending query
 * targets a YMS location. Inspection relations are inserted or physically deleted through
 * RelModelLocationCustomerDAL on the same mapper.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Utils;
using System;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class ModeloBLL : GenericCatalogBLL<Modelo, ModeloDAL, int, ParteModeloFinder>
    {
        /// <summary>
        /// Generic BLL constructor.
        /// </summary>
        /// <param name="info">Login information.</param>
        public ModeloBLL(LoginInfo info):base(info) { }

        /// <summary>
        /// Selecciona los eams que utilizan parte del eam recibido por parametro
        /// </summary>
        /// <param name="modeloFinder">Modelo</param>
        /// <returns>IList<Modelo></returns>
        public IList<Modelo> SelectModels(ParteModeloFinder modeloFinder)
        {
            // The DAL shares this BLL's mapper, so the transaction opened below covers its query.
            ModeloDAL modeloDAL = new ModeloDAL();
            modeloDAL.Map = this.mapper;
            // The caller's finder is changed in place: the company comes from the login, and only
            // active models are requested whatever the caller set.
            modeloFinder.IdCompania = this.idCompany;
            modeloFinder.Activo = true;
            modeloFinder.Culture = this.Culture;
            IList<Modelo> lisModelos = null;
            try
            {
                mapper.BeginTransaction();
                lisModelos = modeloDAL.Select(modeloFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any DAL failure is rethrown as a plain Exception, so callers see only the tag
                // followed by the original message, not the original exception type.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:ModeloBLL.cs; Class:ParteDAL; Method:SelectModels;\n" + ex.Message);
            }
            return lisModelos;
        }

        /// <summary>
        /// Inserta la relacion de la inspeccion que se hara a un modelo
        /// </summary>
        /// <param name="lisRelModelLocationCustomer"></param>
        public void ApplyInspection(IList<RelModelLocationCustomer> lisRelModelLocationCustomer)
        {
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = this.mapper;

            // Each relation is checked and inserted in its own transaction, so if the third item
            // fails, the first two stay committed; an empty list does nothing.
            foreach (RelModelLocationCustomer relModelLocationCustomer in lisRelModelLocationCustomer)
            {
                // All three ids and the frequency must be at least 1; for example, Frequency 0
                // rejects the item with code 1BLL137 before any database call.
                if (relModelLocationCustomer.IdModel < 1 || relModelLocationCustomer.IdCustomer < 1 || relModelLocationCustomer.IdLocation < 1 || relModelLocationCustomer.Frequency<1)
                {  
                    throw new SupplyTrackValidationException("1BLL137");
                }
                try
                {
                    mapper.BeginTransaction();
                    relModelLocationCustomerDAL.Insert(relModelLocationCustomer);

                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:ModeloBLL.cs; Class:RelModelLocationCustomerDAL; Method:Insert;\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Elimina la relacion de la inspeccion que se hara a un modelo
        /// </summary>
        /// <param name="relModelLocationCustomer"></param>
        public void DeleteInspection(RelModelLocationCustomer relModelLocationCustomer)
        {
            // Only the three ids that identify the relation are checked here; frequency plays no
            // part in a delete.
            if (relModelLocationCustomer.IdModel < 1 || relModelLocationCustomer.IdCustomer < 1 || relModelLocationCustomer.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL138");
            }
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = this.mapper;
            
            try
            {
                mapper.BeginTransaction();
                // Removes the row rather than marking it inactive.
                relModelLocationCustomerDAL.PhysicalDelete(relModelLocationCustomer);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:ModeloBLL.cs; Class:RelModelLocationCustomerDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        public override IList<Modelo> Select(ParteModeloFinder parteModeloFinder)
        {
            IList<Objects.Modelo> models = new List<Objects.Modelo>();
            ModeloDAL modeloDAL = new ModeloDAL();
            modeloDAL.Map = this.mapper;
            parteModeloFinder.Culture = this.culture;

            // The WMS-pending branch runs if either flag is set; otherwise the finder reaches the
            // DAL unchanged apart from its culture.
            if (parteModeloFinder.PendingForWMS.Equals(true) || parteModeloFinder.YMSPendingForWMS.Equals(true))
            {
                #region Para obtener si es del yms
                try
                {
                    // Only PendingForWMS triggers the location lookup; if only YMSPendingForWMS
                    // was set, that flag stays as the caller gave it.
                    if (parteModeloFinder.PendingForWMS.Equals(true))
                    {
                        UbicacionDAL ubicacionDAL = new UbicacionDAL();
                        ubicacionDAL.Map = this.mapper;
                        Ubicacion ubicacion = new Ubicacion();
                        mapper.BeginTransaction();
                        ubicacion = ubicacionDAL.Select(parteModeloFinder.IdDestinationLocation);
                        mapper.CommitTransaction();
                        // A missing location counts as non-YMS: PendingForWMS true with a location
                        // whose YMS is false, or with no location found, gives YMSPendingForWMS
                        // false.
                        if (ubicacion != null && ubicacion.YMS.Equals(true)) { parteModeloFinder.YMSPendingForWMS = true; }
                        else { parteModeloFinder.YMSPendingForWMS = false; }
                    }
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:ModeloBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
                }
                #endregion

                // PendingForWMS is cleared once it has been turned into YMSPendingForWMS, and
                // WMSReception is set, so the DAL query runs on those flags and the login company.
                parteModeloFinder.PendingForWMS = false;
                parteModeloFinder.IdCompania = this.idCompany;
                parteModeloFinder.PendingForWMS = false;
                parteModeloFinder.IdDestinationLocation = parteModeloFinder.IdDestinationLocation;
                parteModeloFinder.WMSReception = true;

                try
                {
                    mapper.BeginTransaction();
                    models = modeloDAL.Select(parteModeloFinder);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:ModeloBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
                }
            }
            else
            {
                try
                {
                    mapper.BeginTransaction();
                    models = modeloDAL.Select(parteModeloFinder);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:ModeloBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
                }
            }

            return models;
        }

        /// <summary>
        /// Brings a list of the models that have a valid agreement for emergency reception
        /// </summary>
        /// <returns>IList of the valid models</returns>
        public IList<ObjectWS> SelectModeloWS(Modelo Finder)
        {
            // No transaction is opened here; the catch rolls back only when the mapper reports a
            // started session, then rethrows the same exception.
            ModeloDAL modeloDAL = new ModeloDAL() { Map = this.mapper };

            try
            {
                return modeloDAL.SelectModeloWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
