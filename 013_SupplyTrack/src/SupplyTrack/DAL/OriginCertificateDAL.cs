using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class OriginCertificateDAL : GenericDAL<OriginCertificate, int, OriginCertificateFinder>
    {
        public OriginCertificateDAL()
        {
            this.updateString = "UpdateCertificateSignature";
            selectObjectString = "SelectAllOriginCertificate";
        }

        /// <summary>
        /// AGREGAR UN REGISTRO DE UN CERTIFICADO DE ORIGEN PARA CREAR UN RESPALDO
        /// </summary>
        public int InsertOriginCertificateBackup(OriginCertificate obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return (int)mapper.Insert("InsertOriginCertificateBackup", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }
        }

        /// <summary>
        /// SELECCIONAR LA BASE DE LA FACTURA MAX PARA DETERMINAR EL CONSECUTIVO DE LOS DETALLES
        /// </summary>
        public int SelectBaseIndexDetails(OriginCertificateFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForObject<int>("SelectBaseIndexDetails", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }
        }

        /// <summary>
        /// AGREGAR LOS DETALLES DE UNA FACTURA DE UN CERTIFICADO
        /// </summary>
        public void InsertOriginCertificateDetailsBackup(OriginCertificateFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                mapper.Insert("InsertOriginCertificateDetailsBackup", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }
        }

        /// <summary>
        /// ACTUALIZA LA FIRMA DE UN CERTIFICADO DE ORIGEN
        /// </summary>
        public virtual void UpdateWithNullSignature(OriginCertificate obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCertificateSignatureWithNull", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OriginCertificate), obj);
        }

        /// <summary>
        /// ACTUALIZA LOS PTRS DEL HISTORICO DE EMBARQUE
        /// </summary>
        public virtual void UpdatePtrsHistoryCertificate(OriginCertificateFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePtrsHistoryCertificate", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OriginCertificate), obj);
        }

        #region Select Selects

        /// <summary>
        /// SELECCIONA LA INFORMACION DE UN CERTIFICADO DE ORIGEN DETALLADO POR FECHAS
        /// </summary>
        public IList<OriginCertificate> SelectOriginCertificateDates(OriginCertificate obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<OriginCertificate>("SelectOriginCertificateDates", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }

        }

        /// <summary>
        /// SELECCIONA LOS PRODUCTORES 
        /// DE UN CERTIFICADO DE ORIGEN
        /// </summary>
        public IList<OriginCertificate> SelectProducers(OriginCertificate obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<OriginCertificate>("SelectProducers", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }

        }
        
        /// <summary>
        /// SELECCIONA LOS IMPORTADORES 
        /// DE UN CERTIFICADO DE ORIGEN
        /// </summary>
        public IList<OriginCertificate> SelectImports(OriginCertificate obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<OriginCertificate>("SelectImports", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }

        }

        /// <summary>
        /// SELECCIONA LOS PRODUCTORES POR PAIS
        /// DE UN CERTIFICADO DE ORIGEN
        /// </summary>
        public IList<OriginCertificate> SelectProducersByCountry(OriginCertificateFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<OriginCertificate>("SelectProducersByCountry", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }

        }

        /// <summary>
        /// SELECCIONA EL HISTORICO DE UN CERTIFICADO DE ORIGEN
        /// </summary>
        public OriginCertificate SelectAllOriginCertificateLog(OriginCertificateFinder objFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForObject<OriginCertificate>("SelectAllOriginCertificateLog", objFinder);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }
        }

        /// <summary>
        /// SELECCIONA LA BUSQUEDA POR MULTIPLES FILTROS
        /// </summary>
        public IList<OriginCertificate> SelectOCSearch(OriginCertificateFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<OriginCertificate>("SelectOCSearch", obj);
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }
        }

        /// <summary>
        /// SELECCIONA EL NUMERO DE DETALLES DE UN CERTIFICADO
        /// </summary>
        public int SelectNumberOfDetails(OriginCertificate obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForObject<OriginCertificate>("SelectNumberOfDetails", obj).NumDetails;
            }
            catch (SupplyTrackException bdex)
            {
                throw bdex;
            }
        }

        /// <summary>
        /// SELECT PARA EL WEB SERVICE
        /// </summary>
        /// <param name="finder">OriginCertificateFinder</param>
        /// <returns>IList<OriginCertificate></returns>
        public IList<OriginCertificate> SelectOriginCertificateWS(OriginCertificateFinder finder) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<OriginCertificate>("SelectOriginCertificateWS", finder);
        }
        /// <summary>
        /// SELECT PARA EL AUTOCOMPLETE
        /// </summary>
        /// <param name="Finder">OriginCertificateFinder</param>
        /// <returns>IList<ObjectWS></returns>
        public IList<ObjectWS> SelectOriginCertificateAutocompleteWS(OriginCertificateFinder Finder) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectOriginCertificateAutocompleteWS", Finder);
        }

        #endregion
    }
}
