/*
 * Reads and writes CargoOrderNumberPattern rows through iBATIS.NET mapped statements. The
 * constructor stores the insert, update and physical-delete statement names in fields inherited
 * from GenericDAL. Each method fills the inherited mapper from the shared Mapper.Instance() when
 * it is still null, then runs its own statement, so the methods can be called in any order.
 * Lookups go by id or by a filled-in pattern object, and one method returns the whole table.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// DataAccessLayer
    /// </summary>
    public class CargoOrderNumberPatternDAL : GenericDAL<CargoOrderNumberPattern, int, CargoOrderNumberPattern>
    {

        #region Constructor
        public CargoOrderNumberPatternDAL()
        {
            // These strings must match statement ids in the SQL map, since the mapper finds
            // statements by id at run time.
            insertString = "InsertCargoOrderNumberPattern";
            updateString = "UpdateCargoOrderNumberPattern";
            physicalDeleteString = "DeleteCargoOrderNumberPattern";
        }
        #endregion

        #region select objeto
        //Metodos para obtener un solo objeto
        /// <summary>
        /// Este método selecciona un objeto de la base de datos
        /// </summary>
        /// <param name="IdCargoOrderNumberPattern"></param>
        /// <returns></returns>
        public CargoOrderNumberPattern SelectCargoOrderNumberPatternById(int IdCargoOrderNumberPattern)
        {   if (mapper == null)
                mapper = Mapper.Instance();
            CargoOrderNumberPattern Pattern = mapper.QueryForObject<CargoOrderNumberPattern>("SelectCargoOrderNumberPatternById", (object)IdCargoOrderNumberPattern);
            return Pattern;
            
        }
        /// <summary>
        /// Este método retorna el Id del pattern
        /// </summary>
        /// <param name="Pattern"></param>
        /// <returns></returns>
        public int SelectIdCargoOrderNumberPattern(CargoOrderNumberPattern Pattern)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Matches on whatever properties the SelectIdCargoOrderNumberPattern statement reads
            // from Pattern, and returns the id as an int.
            int idPattern = mapper.QueryForObject<int>("SelectIdCargoOrderNumberPattern", (object)Pattern);
            return idPattern;
        }

        #endregion

        #region Select All
        public IList<CargoOrderNumberPattern> SelectAllCargoOrderNumberPattern()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement takes no parameter, so null is passed and every row it selects comes
            // back as a list.
            IList<CargoOrderNumberPattern> listPattern = mapper.QueryForList<CargoOrderNumberPattern>("SelectAllCargoOrderNumberPattern", null);
            return listPattern;
        }
        
        #endregion

        #region ExistCargoOrderNumberPattern
        public bool ExistCargoOrderNumberPattern(CargoOrderNumberPattern pattern)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the statement's boolean result directly, so a caller can check whether a
            // matching pattern exists before inserting.
            bool exists = mapper.QueryForObject<bool>("ExistCargoOrderNumberPattern", pattern);
            return exists;
        }
        #endregion


        public CargoOrderNumberPattern SelectObjCargoOrderNumberPattern(CargoOrderNumberPattern Pattern)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<CargoOrderNumberPattern>("SelectObjCargoOrderNumberPattern", (object)Pattern);
        }
    }
}
