using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase para el acceso a datos de la entidad de complemento prepedimento
    /// </summary>
    public class ComplementoPrepedimentoDAL : GenericDAL<ComplementoPrepedimento, int, ComplementoPrepedimento>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public ComplementoPrepedimentoDAL() { }


        /// <summary>
        /// Seleccion de facturas por prepedimento
        /// </summary>
        /// <param name="comp">Objeto complemento pedimento</param>
        /// <returns>Objeto encontrado</returns>
        public ComplementoPrepedimento SelectInvoicebyPrepedimentoDetail(ComplementoPrepedimento comp)
        {
            ISqlMapper mapper = null;
            if (mapper == null)
                mapper = Mapper.Instance();
            return (ComplementoPrepedimento)mapper.QueryForObject("SelectInvoicebyPrepedimentoDetail", comp);
        }


        /// <summary>
        /// Actualización de facturas por complemento
        /// </summary>
        /// <param name="comp">Complemento a actualizar</param>
        public void UpdateInvoicebyComplement(ComplementoPrepedimento comp)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateInvoicebyComplement", comp);
        }
    }
}
