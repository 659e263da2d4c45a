// Written for the build: business logic of DataMassLoading_NormasXFraccion over DataMassLoading_NormasXFraccionDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The mass-loading row type doubles as its own finder. Each method creates a new DAL on the
    /// inherited mapper, so no state is shared between calls.
    /// </summary>
    public class DataMassLoading_NormasXFraccionBLL : GenericBLL<DataMassLoading_NormasXFraccion, DataMassLoading_NormasXFraccionDAL, int, DataMassLoading_NormasXFraccion>
    {
        public DataMassLoading_NormasXFraccionBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Lists the rows of one processing file by its id. SelectDML_NormasXFraccion returns a
        /// single row matched by the object passed.
        /// </summary>
        public IList<DataMassLoading_NormasXFraccion> SelectDMLNormasXFraccionByIdProcessingFile(int idProcessingFile)
        {
            return new DataMassLoading_NormasXFraccionDAL() { Map = mapper }.SelectDMLNormasXFraccionByIdProcessingFile(idProcessingFile);
        }

        public void UpdateDataMassLoading_NormasXFraccion(DataMassLoading_NormasXFraccion obj)
        {
            new DataMassLoading_NormasXFraccionDAL() { Map = mapper }.UpdateDataMassLoading_NormasXFraccion(obj);
        }

        public DataMassLoading_NormasXFraccion SelectDML_NormasXFraccion(DataMassLoading_NormasXFraccion obj)
        {
            return new DataMassLoading_NormasXFraccionDAL() { Map = mapper }.SelectDML_NormasXFraccion(obj);
        }

        /// <summary>
        /// Deletes by the row's id alone, while the update takes the whole object.
        /// </summary>
        public void DeleteDML_NormasXFraccion(int idDataMassLoadingNormasXFraccion)
        {
            new DataMassLoading_NormasXFraccionDAL() { Map = mapper }.DeleteDML_NormasXFraccion(idDataMassLoadingNormasXFraccion);
        }
    }
}
