/*
 * Reads and writes transfer proofs, their detail lines, references, settlings, destinations and
 * mass-loading rows by passing a parameter to a named iBATIS.NET mapped statement and returning
 * the mapped objects. Every method first makes sure the inherited mapper field holds the shared
 * mapper from Mapper.Instance(), so the methods can be called in any order on a freshly built
 * object. Insert methods either return the generated integer key or write it back onto the passed
 * object. Detail lists are queried by proof id and reference lists by detail id. Search,
 * destination and settling queries take a TransferProofFinder as their parameter object.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Brimelor.Shared.Objects;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
namespace SupplyTrack.DAL
{

	/// <summary>
	/// TransferProofFinder is the finder type of the generic base, and the same class is the
	/// parameter object for the search, destination, validation-by-number and settling queries
	/// below.
	/// </summary>
	public class TransferProofDAL : GenericDAL<TransferProof, int, TransferProofFinder>
	{

		/// <summary>
		/// Sets no statement names, because every method here passes its mapped statement id
		/// explicitly; the mapper is bound on first use rather than here.
		/// </summary>
		public TransferProofDAL()
		{
		}


		public TransferProof SelectTransferProofById(int idTransferProof)
		{
			// Binds the inherited mapper lazily to the shared default mapper; the same check opens
			// every method, so none of them depends on another having run first.
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

			// QueryForObject yields null when no row matches the id, so callers must handle a
			// missing proof.
			return mapper.QueryForObject<TransferProof>("SelectTransferProofById", idTransferProof);
		}

        /// <summary>
        /// Reads one detail line by its own key; a missing key gives null, the same as the proof
        /// lookup above.
        /// </summary>
        public TransferProofDetail SelectTransferProofDetailById(int idTransferProofDetail)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<TransferProofDetail>("SelectTransferProofDetailById", idTransferProofDetail);
        }

        /// <summary>
        /// Returns the detail lines of one proof; a proof with no details gives an empty list.
        /// </summary>
        public IList<TransferProofDetail> SelectDetailsTransferProofByIdTransferProof(int idTransferProof)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<TransferProofDetail>("SelectDetailsTransferProofByIdTransferProof", idTransferProof);
        }

		public void InsertTransferProof(TransferProof objTransferProof)
		{
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

			// Writes the key returned by the insert statement back onto the passed object, so the
			// caller's instance carries its new id afterwards; the statement must yield an integer
			// key, or the unboxing cast throws.
			objTransferProof.IdTransferProof = (int)mapper.Insert("InsertTransferProof", objTransferProof);
		}

		public void UpdateTransferProof(TransferProof objTransferProof)
		{
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

			mapper.Update("UpdateTransferProof", objTransferProof);
		}

		/// <summary>
		/// Deletes only by the proof key; the detail lines of the proof are removed through
		/// DeleteDetail with their own keys.
		/// </summary>
		public void DeleteTransferProof(int idTransferProof)
		{
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

			mapper.Delete("DeleteTransferProof", idTransferProof);
		}

        public int InsertDetail(TransferProofDetail objTransferProofDetail)
		{
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

			// Stores the generated key on the detail and also returns it, because a C# assignment
			// evaluates to the assigned value.
			return objTransferProofDetail.IdTransferProofDetail = (int)mapper.Insert("InsertDetail", objTransferProofDetail);
		}

		public void UpdateDetail(TransferProofDetail objTransferProofDetail)
		{
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The mapped statement id is Update_Detail, with an underscore, unlike the other ids
            // here, so look for exactly that id in the SQL map.
            mapper.Update("Update_Detail", objTransferProofDetail);
		}

		public void DeleteDetail(int idTransferProofDetail)
		{
			if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

			mapper.Delete("DeleteDetail", idTransferProofDetail);
		}

        /// <summary>
        /// Both search methods take the same finder but map their rows into different view classes,
        /// one for whole proofs and one for detail lines.
        /// </summary>
        public IList<TransferProofView> SearchTransferProofs(TransferProofFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<TransferProofView>("SearchTransferProofs", finder);
        }

        public IList<TransferProofDetailView> SearchTransferProofDetails(TransferProofFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<TransferProofDetailView>("SearchTransferProofDetails", finder);
        }

        /// <summary>
        /// Filters destinations with the finder and returns a list; to fetch a single destination
        /// by its code, use SelectTransferProofDestinationByCode.
        /// </summary>
        public IList<TransferProofDestination> SelectActiveDestinations(TransferProofFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<TransferProofDestination>("SelectActiveDestinations", finder);
        }

        /// <summary>
        /// Takes a finder as its parameter object and returns every proof the statement matches, so
        /// the result can hold several proofs or none.
        /// </summary>
        public IList<TransferProof> SelectTransferProofValidateNumber(TransferProofFinder objTransferProof)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<TransferProof>("SelectTransferProofValidateNumber", objTransferProof);
        }

        /// <summary>
        /// Unlike the number check above, this one takes a partly filled detail instead of a finder
        /// as the parameter object.
        /// </summary>
        public IList<TransferProofDetail> SelectTransferProofValidatePart(TransferProofDetail objTransferProofDetail)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<TransferProofDetail>("SelectTransferProofValidatePart", objTransferProofDetail);
        }

        public IList<TransferProofSettled> SelectTransferProofSettledByDetail(TransferProofFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<TransferProofSettled>("SelectTransferProofSettledByDetail", finder);
        }

        public IList<TransferProofSettlingView> SelectDetailSettlings(TransferProofFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<TransferProofSettlingView>("SelectDetailSettlings", finder);
        }

        public void DeleteDetailSettling(int IdTransferProofSettling)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteDetailSettling", IdTransferProofSettling);
        }

        /// <summary>
        /// Returns one proof view found from the detail criteria in the finder, or null when
        /// nothing matches.
        /// </summary>
        public TransferProofView SearchTransferProofByDetail(TransferProofFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<TransferProofView>("SearchTransferProofByDetail", finder);
        }

        public TransferProofDetail SettleTransferProof(TransferProofDetail param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Runs ST_SettleTransferProof, the same statement and parameter type as
            // SettleDetailMsg, but reads its result as one detail object instead of a list.
            TransferProofDetail regreso = mapper.QueryForObject<TransferProofDetail>("ST_SettleTransferProof", param);
            return regreso;
        }

        public int AddReference(TransferProofReference transferProofRef)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Returns the generated reference key without writing it onto the passed object,
            // unlike InsertTransferProof and InsertDetail.
            return (int)mapper.Insert("InsertTransferProofReference", transferProofRef);
        }

        public void RemoveReference(int idTransferProofReference)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteTransferProofReference", idTransferProofReference);
        }

        /// <summary>
        /// Lists the references of one detail line, keyed by the detail id that InsertDetail
        /// returns.
        /// </summary>
        public IList<TransferProofReference> GetReferences(int idTransferProofDetail)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<TransferProofReference>("SelectTransferProofReferences", idTransferProofDetail);
        }

        public int GetNextItemNumber(int IdTransferProof)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Reads a nullable int, so an empty result arrives as null and not as 0.
            int? maxItem = mapper.QueryForObject<int?>("GetNextItemNumber", IdTransferProof);
            // A null result starts the numbering at 1; any other value is raised by one, so a
            // result of 3 gives 4 and null gives 1.
            if (!maxItem.HasValue)
            {
                maxItem = 1;
            }
            else
            {
                maxItem = maxItem + 1;
            }

            return (int)maxItem;
        }

        /// <summary>
        /// The DataMassLoading methods read, update, list by processing file and delete
        /// mass-loading rows at three levels (proof, detail and settling), each level through its
        /// own set of statements.
        /// </summary>
        public DataMassLoading_TransferProof SelectDataMassLoadingTransferProof(DataMassLoading_TransferProof objDML)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_TransferProof>("SelectDataMassLoadingTransferProof", objDML);
        }

        public void UpdateDataMassLoadingTransferProof(DataMassLoading_TransferProof objDML)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateDataMassLoadingTransferProof", objDML);
        }

        /// <summary>
        /// The passed object is the parameter for a list query, so several rows or none can come
        /// back for one processing file.
        /// </summary>
        public IList<DataMassLoading_TransferProof> SelectDataMassLoadingTransferProofByIdProcessingFile(DataMassLoading_TransferProof objDML)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_TransferProof>("SelectDataMassLoadingTransferProofByIdProcessingFile", objDML);
        }

        public void DeleteDataMassLoading_TransferProof(int IdDataMassLoadingTransferProof)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteDataMassLoading_TransferProof", IdDataMassLoadingTransferProof);
        }

        /// <summary>
        /// Uses the passed proof as the parameter object and returns one proof or null, so the
        /// statement must match at most one row for the values it binds.
        /// </summary>
        public TransferProof SelectTransferProofbyNumberAndCompany(TransferProof objTP)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<TransferProof>("SelectTransferProofbyNumberAndCompany", objTP);
        }

        public DataMassLoading_TransferProofDetail SelectDataMassLoadingTransferProofDetail(DataMassLoading_TransferProofDetail objDML)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_TransferProofDetail>("SelectDataMassLoadingTransferProofDetail", objDML);
        }

        public void UpdateDataMassLoadingTransferProofDetail(DataMassLoading_TransferProofDetail objDML)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateDataMassLoadingTransferProofDetail", objDML);
        }

        public IList<DataMassLoading_TransferProofDetail> SelectDataMassLoadingTransferProofDetailByIdProcessingFile(DataMassLoading_TransferProofDetail objDML)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_TransferProofDetail>("SelectDataMassLoadingTransferProofDetailByIdProcessingFile", objDML);
        }

        public void DeleteDataMassLoading_TransferProofDetail(int IdDataMassLoadingTransferProofDetail)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteDataMassLoading_TransferProofDetail", IdDataMassLoadingTransferProofDetail);
        }

        /// <summary>
        /// Binds the code string straight as the statement parameter; a code with no match gives
        /// null.
        /// </summary>
        public TransferProofDestination SelectTransferProofDestinationByCode(string Code)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<TransferProofDestination>("SelectTransferProofDestinationByCode", Code);
        }

        /// <summary>
        /// Looks up one detail, using the passed detail as the parameter object; a detail with no
        /// match gives null.
        /// </summary>
        public TransferProofDetail SelectTransferProofDetailByIdAndItem(TransferProofDetail objTPD)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<TransferProofDetail>("SelectTransferProofDetailByIdAndItem", objTPD);
        }

        /// <summary>
        /// Uses the passed reference as the key carrier and returns the stored reference or null.
        /// </summary>
        public TransferProofReference SelectTransferProofReferenceBykey(TransferProofReference objTPR)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<TransferProofReference>("SelectTransferProofReferenceBykey", objTPR);
        }

        public void UpdateTransferProofReference(TransferProofReference objTPR)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateTransferProofReference", objTPR);
        }

        public DataMassLoading_TransferProofSettling SelectDataMassLoadingTransferProofSettling(DataMassLoading_TransferProofSettling objTPS)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_TransferProofSettling>("SelectDataMassLoadingTransferProofSettling", objTPS);
        }

        public void UpdateDataMassLoadingTransferProofSettling(DataMassLoading_TransferProofSettling objTPS)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateDataMassLoadingTransferProofSettling", objTPS);
        }

        public IList<DataMassLoading_TransferProofSettling> SelectDataMassLoadingTransferProofSettlingByIdProcessingFile(DataMassLoading_TransferProofSettling objDMS)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_TransferProofSettling>("SelectDataMassLoadingTransferProofSettlingByIdProcessingFile", objDMS);
        }

        public void DeleteDataMassLoading_TransferProofSettling(int IdDataMassLoadingTransferProofSettling)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteDataMassLoading_TransferProofSettling", IdDataMassLoadingTransferProofSettling);
        }


        /// <summary>
        /// Runs the same ST_SettleTransferProof statement as SettleTransferProof, but keeps every
        /// row it returns, so any number of result rows, none included, comes back to the caller.
        /// </summary>
        public IList<TransferProofDetail> SettleDetailMsg(TransferProofDetail param)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<TransferProofDetail> regreso = mapper.QueryForList<TransferProofDetail>("ST_SettleTransferProof", param);
            return regreso;
        }

        /// <summary>
        /// Both availability queries read a single int through QueryForObject, keyed by one integer
        /// id.
        /// </summary>
        public int SelectCantidadDisponibleDetalleCTM(int IdTransferProofDetail)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCantidadDisponibleDetalleCTM", IdTransferProofDetail);
        }

        public int SelectCantidadDisponibleDetalleFactura(int IdDetalleFactura)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCantidadDisponibleDetalleFactura", IdDetalleFactura);
        }

        /// <summary>
        /// Returns the generated settling key; the id of the passed object is not set here.
        /// </summary>
        public int InsertTransferProofSettling(TransferProofSettling param)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (int)mapper.Insert("InsertTransferProofSettling", param);
        }
    }
}
