/*
 * Data access for RelMaterialHTSCode rows tied to a part, with lookups by part alone, by part and
 * country, and by part, country and culture. The constructor names the inherited select and insert
 * statements. The other methods each create the shared mapper on first use and run one named
 * statement. The two-key queries pack their values into a dictionary whose keys the mapped
 * statements read as parameter names, and GetByPartCountry also turns the culture string into a 0
 * or 1 flag.
 */
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelMaterialHTSCodeDAL : GenericDAL<RelMaterialHTSCode, int, RelMaterialHTSCode>
    {
        public RelMaterialHTSCodeDAL() : base()
        {
            // Only the select and insert statement names are set. Other inherited operations keep
            // whatever the base class assigns.
            this.selectString = "SelectRelMaterialHTSCode";
            this.insertString = "InsertObjRelMaterialHTSCode";
        }


        /// <summary>
        /// Selects the RelMaterialHTSCode Current
        /// </summary>
        public IList<RelMaterialHTSCode> SelectCurrent(int IdPart)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // This one-argument overload runs SelectCurrent, while the two-argument overload below
            // runs SelectCurrentByCountry, so the two are not interchangeable.
            return mapper.QueryForList<RelMaterialHTSCode>("SelectCurrent", IdPart);
        }

        /// <summary>
        /// Selects the RelMaterialHTSCode by part and Fraccion
        /// </summary>
        public RelMaterialHTSCode SelectRelMaterialHTSCodeByPMFraccion(RelMaterialHTSCode Param)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The object passed in is the filter, and one RelMaterialHTSCode is expected back.
            return mapper.QueryForObject<RelMaterialHTSCode>("SelectRelMaterialHTSCodeByPMFraccion", Param);
        }

        /// <summary>
        /// Updates the RelMaterialHTSCode DateEnd
        /// </summary>
        public void UpdateDateEnd(RelMaterialHTSCode Param)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The whole object is the parameter. Nothing is returned, so callers do not see how
            // many rows changed.
            mapper.Update("UpdateDateEnd", Param);
        }

        public IList<RelMaterialHTSCode> SelectCurrent(int p_idpart, int idpais)
        {
            
            // The keys must match the parameter names in SelectCurrentByCountry. For example, part
            // 12 and country 1 give {p_idpart=12, idpais=1}.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("p_idpart", p_idpart);
            param.Add("idpais", idpais);

            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            return mapper.QueryForList<RelMaterialHTSCode>("SelectCurrentByCountry", param);
        }

        public IList<RelMaterialHTSCode> SelectRelMaterialHTSCodeByCountry (int p_idpart, int idpais)
        {

            // Builds the same dictionary as SelectCurrent(int, int) but sends it to a different
            // statement.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("p_idpart", p_idpart);
            param.Add("idpais", idpais);

            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            return mapper.QueryForList<RelMaterialHTSCode>("SelectRelMaterialHTSCodeByCountry", param);
        }

        public IList<RelMaterialHTSCode> GetByPartCountry(int p_idpart, int idpais, string culture)
        {

            // The dictionary holds only ints, so the culture is added below as a 0 or 1 flag
            // rather than as the string.
            Dictionary<string, int> param = new Dictionary<string, int>();
            param.Add("p_idpart", p_idpart);
            param.Add("idpais", idpais);

            // Only the exact, case-sensitive string "es-MX" gives 0; "en-US" or "es-mx" gives 1. A
            // null culture throws at ToString before any query runs.
            if (culture.ToString() != "es-MX")
            { param.Add("culture", 1); }
            else
            { param.Add("culture", 0); }

            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            return mapper.QueryForList<RelMaterialHTSCode>("GetByPartCountry", param);
        }

        /// <summary>
        /// Selects the IdFraccion By IdPart
        /// </summary>
        public int SelectIdFraccionByIdPart(int Param)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance(); 
            
            // Returns the single integer the statement produces for the given part id.
            return mapper.QueryForObject<int>("SelectIdFraccionByIdPart", Param);
        }
    }
}
