/*
 * Registers pedimento numbers and checks them against numbering patterns with named iBATIS
 * statements. It can insert a number, test whether one is already registered or fits its pattern,
 * get the next number for a PedimentoNumberPattern, and mark a prepedimento's number as used.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;

    public class NumeroPedimentoDMLDAL : GenericDAL<NumeroPedimentoDML, int, NumeroPedimentoDML>
    {
        public NumeroPedimentoDMLDAL()
        { }


        public int InsertNumeroPedimentoDML(NumeroPedimentoDML objDML_NumeroPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The cast unboxes Insert's object result, so the statement must produce an int. A
            // null result or another type makes the cast throw instead of returning.
            return (int)mapper.Insert("InsertNumeroPedimentoDML", objDML_NumeroPedimento);
        }

        public bool ExistePedimentoRegistrado(NumeroPedimentoDML objNumeroPedimentoDML)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // True or false comes from the mapped query, using the fields of the whole DML object
            // as its filter.
            return mapper.QueryForObject<bool>("ExistePedimentoRegistrado", objNumeroPedimentoDML);
        }

        public bool NumeroPedimentoEnPatron(NumeroPedimentoDML objNumeroPedimentoDML)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("NumeroPedimentoEnPatron", objNumeroPedimentoDML);
        }

        /// <summary>
        /// Takes the pattern object, not the DML object. The next number comes back as a string
        /// built by the mapped statement, so any leading zeros it contains are kept.
        /// </summary>
        public string ObtenerSiguienteNumeroPatron(PedimentoNumberPattern objNumberPattern)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<string>("ObtenerSiguienteNumeroPatron", objNumberPattern);
        }

        /// <summary>
        /// Only the prepedimento id is sent. The update statement finds the number to flag from
        /// that id.
        /// </summary>
        public void NumeroPedimentoUsado(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("NumeroPedimentoUsado", IdPrepedimento);       
        }
    }
}
