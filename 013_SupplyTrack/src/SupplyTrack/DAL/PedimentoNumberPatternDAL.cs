/*
 * Data access for pedimento number patterns: the constructor names all six generic statements,
 * logical and physical delete included, and four methods run custom pattern queries. Each method
 * obtains the mapper lazily and passes the pattern object through unchanged as the statement
 * parameter.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections.Generic;
namespace SupplyTrack.DAL {
    public class PedimentoNumberPatternDAL : GenericDAL<PedimentoNumberPattern, int, PedimentoNumberPattern> {
        public PedimentoNumberPatternDAL() {
            insertString = "InsertPedimentoNumberPattern";
            updateString = "UpdatePedimentoNumberPattern";
            selectString = "SelectPedimentoPatternObject";
            selectObjectString = "SelectPedimentoNumberPatternById";
            logicalDeleteString = "LogicalDeleteObjectPedimentoNumPattern";
            // The value must match the statement id in the mapping exactly, including its unusual
            // prefix.
            physicalDeleteString = "physicalDeleteStringPedimentoNumPattern";
        }

        public IList<PedimentoNumberPattern> SelectPedimentoPatternNumberReference(PedimentoNumberPattern objPedimentoNumberPattern) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoNumberPattern>("SelectPedimentoPatternNumberReference", objPedimentoNumberPattern);
        }

        /// <summary>
        /// Returns a single pattern through QueryForObject, unlike the two list queries on either
        /// side of it.
        /// </summary>
        public PedimentoNumberPattern SearchPatternObject(PedimentoNumberPattern objPedimentoNumberPattern) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<PedimentoNumberPattern>("SearchPatternObject", objPedimentoNumberPattern);
        }

        public IList<PedimentoNumberPattern> SelectPedimentoPatternNumberOrReference(PedimentoNumberPattern objPedimentoNumberPattern) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoNumberPattern>("SelectPedimentoPatternNumberOrReference", objPedimentoNumberPattern);
        }
        /// <summary>
        /// Reads the statement's scalar result as a bool, giving an existence test for the given
        /// pattern.
        /// </summary>
        public bool ExistePatronDML(PedimentoNumberPattern objPatron){
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistePatronDML", objPatron);
        }
    }
}
