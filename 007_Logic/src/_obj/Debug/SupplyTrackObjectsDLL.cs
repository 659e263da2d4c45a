/*
 * Holds a plain record of three integer ids, a helper that converts between strings and
 * ProcessStatusType values, and three data-access classes built on GenericDAL. The constructors
 * fill inherited statement-name fields for the generic operations. Every other DAL method follows
 * one pattern: fetch the IBatisNet mapper singleton if the inherited mapper field is still null,
 * then run one named mapped statement with its argument passed through unchanged and return what
 * the mapper gives back. No method checks its argument or catches mapper errors, so database
 * failures reach the caller.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{

    /// <summary>
    /// Plain holder of three integer ids with no logic. Each field starts at -1, so an id that was
    /// never assigned reads as -1 rather than 0.
    /// </summary>
    public class ContribucionesXClavePedimento
    {
        #region Atributes

        protected int idClavePedimento = -1;
        protected int idContribucion = -1;
        protected int idCompany = -1;

        #endregion

        #region Properties
        public int IdClavePedimento
        {
            get
            {
                return idClavePedimento;
            }
            set
            {
                idClavePedimento = value;
            }
        }

        public int IdContribucion
        {
            get
            {
                return idContribucion;
            }
            set
            {
                idContribucion = value;
            }
        }

        public int IdCompany
        {
            get
            {
                return idCompany;
            }
            set
            {
                idCompany = value;
            }
        }
        #endregion

    }

}

namespace SupplyTrack.Enums
{
    public static class ProcessStatusTool
    {
        /// <summary>
        /// Parses a status name into ProcessStatusType and never lets the parse error escape. This
        /// Enum.Parse overload is case-sensitive, so "unknown" in lower case fails. It also accepts
        /// numeric strings such as "7" without checking that a member with that value is defined.
        /// </summary>
        public static ProcessStatusType GetEnum(string StrEnumeration)
        {
            ProcessStatusType eType;
            // The bare catch takes every exception, so null (ArgumentNullException), empty or
            // unmatched text (ArgumentException) all end up in the fallback. For example, "Foo"
            // returns Unknown.
            try
            {
                eType = (ProcessStatusType)Enum.Parse(typeof(ProcessStatusType), StrEnumeration);
                return eType;
            }
            catch
            {
                // Unknown must stay a member of the enum, because if it is renamed or removed,
                // this fallback parse throws from inside the catch.
                eType = (ProcessStatusType)Enum.Parse(typeof(ProcessStatusType), "Unknown");
                return eType;
            }

        }

        /// <summary>
        /// Extension method that is the inverse of GetEnum. Unknown becomes an empty string and
        /// every other value becomes its member name. The pair round-trips: GetCode(Unknown) gives
        /// "", and GetEnum("") fails to parse and falls back to Unknown.
        /// </summary>
        public static string GetCode(this ProcessStatusType type)
        {
            switch (type)
            {
                case ProcessStatusType.Unknown: return string.Empty;
                default: return type.ToString();
            }
        }
    }
}


namespace SupplyTrack.DAL
{

    /// <summary>
    /// Names only the select, insert and update statements, so any other generic operation of the
    /// base keeps whatever statement name the base gives it.
    /// </summary>
    public class ExternalAPILogDAL : GenericDAL<SupplyTrack.Objects.ExternalAPILog, int, SupplyTrack.Objects.ExternalAPILog>
    {
        #region Constructors

        public ExternalAPILogDAL()
        {
            this.selectString = "SelectExternalAPILog";
            this.insertString = "InsertExternalAPILog";
            this.updateString = "UpdateExternalAPILog";
        }

        #endregion
    }


    /// <summary>
    /// Sets only the insert statement name. Reads go through the dedicated methods below instead of
    /// the generic select.
    /// </summary>
    public class DODAHistoryDetailDAL : GenericDAL<SupplyTrack.Objects.DODAHistoryDetail, int, SupplyTrack.Objects.DODAHistoryDetail>
    {

        #region Constructors

        public DODAHistoryDetailDAL()
        {
            this.insertString = "InsertDODAHistoryDetail";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the single-object query with the detail id as its only parameter, and returns the
        /// mapped object as the mapper produces it.
        /// </summary>
        public SupplyTrack.Objects.DODAHistoryDetail FillDODAHistoryDetail(int IdDODADetail)
        {
            // Mapper.Instance() returns the shared, configured IBatisNet mapper. The null check is
            // repeated in every method because any of them may be the first call on a new
            // instance, and skipping it would dereference a null field.
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            SupplyTrack.Objects.DODAHistoryDetail objDODAHistoryDetail;
            objDODAHistoryDetail = mapper.QueryForObject<SupplyTrack.Objects.DODAHistoryDetail>("FillDODAHistoryDetail", IdDODADetail);
            return objDODAHistoryDetail;
        }

        /// <summary>
        /// Returns a list, possibly empty, of detail rows for one DODA id, using the statement
        /// named GetImporteDolares.
        /// </summary>
        public IList<SupplyTrack.Objects.DODAHistoryDetail> GetImporteDolares(int idDoda)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            IList<SupplyTrack.Objects.DODAHistoryDetail> list;
            list = mapper.QueryForList<SupplyTrack.Objects.DODAHistoryDetail>("GetImporteDolares", idDoda);
            return list;
        }

        /// <summary>
        /// Takes the same parameter and returns the same type as GetImporteDolares, and differs
        /// only in the mapped statement it runs.
        /// </summary>
        public IList<SupplyTrack.Objects.DODAHistoryDetail> GetImporteDolaresCash(int idDoda)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            IList<SupplyTrack.Objects.DODAHistoryDetail> list;
            list = mapper.QueryForList<SupplyTrack.Objects.DODAHistoryDetail>("GetImporteDolaresCash", idDoda);
            return list;
        }
        #endregion
    }

    /// <summary>
    /// Sets five inherited statement names, so the generic insert, physical delete, select,
    /// select-by-object and update of the base all map to statements defined in the mapping files.
    /// </summary>
    public class ContainerDAL : GenericDAL<SupplyTrack.Objects.Container, int, SupplyTrack.Objects.Container>
    {
        #region Constructors

        public ContainerDAL()
        {
            this.insertString = "InsertObjectContainer";
            this.physicalDeleteString = "physicalDeleteStringIdSealXContainer";
            this.selectString = "SelectContainer";
            this.selectObjectString = "SelectContainerById";
            this.updateString = "UpdateContainer";
        }
        #endregion

        /// <summary>
        /// The statements in this class are looked up by the exact strings shown, so renaming a
        /// statement in the mapping files without changing these strings makes the mapper fail at
        /// call time.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdDODA(Int32 IdDODA)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdDODA", IdDODA);
        }

        public IList<SupplyTrack.Objects.Container> SelectContainerByIdRemesa(Int32 IdRemesa)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdRemesa", IdRemesa);
        }

        public IList<SupplyTrack.Objects.Container> SelectContainerByIdShippingNotice(Int32 IdShippingNotice)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdShippingNotice", IdShippingNotice);
        }

        /// <summary>
        /// Deletes by DODA id and discards the affected-row count that the mapper's Delete returns.
        /// </summary>
        public void DeleteByIdDODA(Int32 IdDODA)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Delete("DeleteByIdDODA", IdDODA);
        }

        public void DeleteByIdRemesa(Int32 IdRemesa)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Delete("DeleteByIdRemesa", IdRemesa);
        }


        /// <summary>
        /// Reads seal rows for one container id, so these methods return SealXContainer objects
        /// even though the class is typed for Container.
        /// </summary>
        public IList<SupplyTrack.Objects.SealXContainer> SelectSealsByIdContainer(Int32 IdContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.SealXContainer>("SelectSealsByIdContainer", IdContainer);
        }

        /// <summary>
        /// Returns the key produced by the insert statement. The mapper's Insert result is a boxed
        /// object, so the statement must yield an int: null or another numeric type such as decimal
        /// makes this unboxing cast throw.
        /// </summary>
        public int InsertSealXContainer(SupplyTrack.Objects.SealXContainer objSealXContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return (int)mapper.Insert("InsertSealXContainer", objSealXContainer);
        }
        /// <summary>
        /// Unlike the other deletes, this one returns the mapper's affected-row count, for example
        /// 0 when the container had no seals.
        /// </summary>
        public int DeleteSealByIdContainer(Int32 IdContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.Delete("DeleteSealByIdContainer", IdContainer);
        }

        public void DeleteContainer(Int32 IdContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Delete("DeleteContainer", IdContainer);
        }

        /// <summary>
        /// The object passed in supplies the statement's parameters from its properties, so which
        /// fields filter the result depends on the mapping, not on this method.
        /// </summary>
        public IList<SupplyTrack.Objects.SealXContainer> SelectSealXContainer(SupplyTrack.Objects.SealXContainer objSealXContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.SealXContainer>("SelectSealXContainer", objSealXContainer);
        }

        public SupplyTrack.Objects.SealXContainer SelectSealXContainerById(Int32 IdSealXContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForObject<SupplyTrack.Objects.SealXContainer>("SelectSealXContainerById", IdSealXContainer);
        }

        public void UpdateSealXContainer(SupplyTrack.Objects.SealXContainer objSealXContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Update("UpdateSealXContainer", objSealXContainer);
        }

        /// <summary>
        /// The parameter is named IdPrepedimento but is passed as the single value of the statement
        /// named for pedimento.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdPedimento(Int32 IdPrepedimento)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdPedimento", IdPrepedimento);
        }

        /// <summary>
        /// Same id as SelectContainerByIdPedimento but returns the seal rows rather than the
        /// containers.
        /// </summary>
        public IList<SupplyTrack.Objects.SealXContainer> SelectSealXContainerByIdPedimento(Int32 IdPrepedimento)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.SealXContainer>("SelectSealXContainerByIdPedimento", IdPrepedimento);
        }

        public void DeleteSealXContainer(Int32 IdSealXContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Delete("DeleteSealXContainerById", IdSealXContainer);
        }

        /// <summary>
        /// Single-object form of the statement that SelectContainerByIdCargoReleaseList runs as a
        /// list.
        /// </summary>
        public SupplyTrack.Objects.Container SelectContainerByIdCargoRelease(Int32 IdCargoRelease)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForObject<SupplyTrack.Objects.Container>("SelectContainerByIdCargoRelease", IdCargoRelease);
        }

        /// <summary>
        /// Single-object form of the statement that SelectContainerByIdFacturaXPrepedimentoList
        /// runs as a list.
        /// </summary>
        public SupplyTrack.Objects.Container SelectContainerByIdFacturaXPrepedimento(Int32 IdFacturaXPrepedimento)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForObject<SupplyTrack.Objects.Container>("SelectContainerByIdFacturaXPrepedimento", IdFacturaXPrepedimento);
        }

        /// <summary>
        /// Takes a Container used only as a search filter, whose properties feed the statement's
        /// parameters.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerXPartialShipment(SupplyTrack.Objects.Container finder)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerXPartialShipment",finder);
        }

        public IList<SupplyTrack.Objects.Container> SelectContainerXFactura(SupplyTrack.Objects.Container finder)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerXFactura", finder);
        }

        /// <summary>
        /// Returns ObjectWS items rather than Container, mapped from the statement for the given
        /// prepedimento id.
        /// </summary>
        public IList<SupplyTrack.Objects.ObjectWS> SelectContainerWS(Int32 IdPrepedimento)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.ObjectWS>("SelectContainerWS", IdPrepedimento);
        }

        /// <summary>
        /// Filters containers for one DODA id through its own statement, separate from
        /// SelectContainerByIdDODA.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectManuallyCreatedContainersDODA(Int32 IdDODA)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectManuallyCreatedContainersDODA", IdDODA);
        }
        #region PartialShippment

        /// <summary>
        /// Filters by a Container object rather than a bare id, so the mapping reads the
        /// partial-shipment id, and any other criteria, from its properties.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectListContainerByIdPartialShippment(SupplyTrack.Objects.Container objContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectListContainerByIdPartialShippment", objContainer);
        }

        /// <summary>
        /// Removes containers by partial-shipment id, and the row count is not returned.
        /// </summary>
        public void DeleteContainerByIdPartialShipment(Int32 idPartialShipment)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Delete("DeleteContainerByIdPartialShipment", idPartialShipment);
        }


        /// <summary>
        /// Runs the same statement as SelectContainerByIdCargoRelease but keeps every row, so use
        /// this form when a release can have more than one container.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdCargoReleaseList(Int32 IdCargoRelease)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdCargoRelease", IdCargoRelease);
        }
        /// <summary>
        /// List counterpart of SelectContainerByIdFacturaXPrepedimento, sharing its statement.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdFacturaXPrepedimentoList(Int32 IdFacturaXPrepedimento)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdFacturaXPrepedimento", IdFacturaXPrepedimento);
        }

        /// <summary>
        /// Searches by container number carried in the passed object, and returns a list because
        /// the statement may match several rows.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByNumCont(SupplyTrack.Objects.Container objContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByNumCont", objContainer);
        }

        /// <summary>
        /// Takes the bare id, while SelectListContainerByIdPartialShippment takes a Container
        /// filter, and each runs its own statement.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdPartialShipment(int IdPartialShipment)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdPartialShipment", IdPartialShipment);
        }

        /// <summary>
        /// Runs the partial-update statement, so only the columns that statement maps are written,
        /// unlike the generic update named in the constructor.
        /// </summary>
        public void UpdateContainerPartial(SupplyTrack.Objects.Container objContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Update("UpdateContainerPartial", objContainer);
        }

        #endregion

        /// <summary>
        /// Filter-object query for cargo-order containers, parallel to
        /// SelectListContainerByIdPartialShippment.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectListContainerByIdCargoOrder(SupplyTrack.Objects.Container objContainer)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectListContainerByIdCargoOrder", objContainer);
        }

        /// <summary>
        /// Bare-id query for the same cargo order, using its own statement.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdCargoOrder(int IdCargoOrder)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdCargoOrder", IdCargoOrder);
        }

        /// <summary>
        /// Deletes every container that the statement matches for the cargo-order id, and discards
        /// the count.
        /// </summary>
        public void DeleteContainerByIdCargoOrder(Int32 idCargoOrder)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            mapper.Delete("DeleteContainerByIdCargoOrder", idCargoOrder);
        }

        /// <summary>
        /// Returns the containers linked to one AVC detail id, and yields an empty list when none
        /// match.
        /// </summary>
        public IList<SupplyTrack.Objects.Container> SelectContainerByIdAVCDetail(int idAVCDetail)
        {
            if (mapper == null) { mapper = IBatisNet.DataMapper.Mapper.Instance(); }
            return mapper.QueryForList<SupplyTrack.Objects.Container>("SelectContainerByIdAVCDetail", idAVCDetail);
        }
    }
}
