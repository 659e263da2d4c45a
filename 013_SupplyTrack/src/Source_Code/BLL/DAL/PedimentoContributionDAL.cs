/*
 * Maps pedimento contribution records through IBatisNet statement ids. The constructor sets the
 * select and physical-delete ids that the GenericDAL base uses. Each extra method runs one named
 * statement, passing the given PedimentoContribution as the parameter object. Every method creates
 * the shared mapper on first use, so any of them can be called first.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using Brimelor.Shared;

namespace SupplyTrack.DAL
{
    public class PedimentoContributionDAL : GenericDAL<PedimentoContribution, int, PedimentoContributionFinder>
    {
        public PedimentoContributionDAL()
        {
            selectString = "SelectPedimentoContribution";
            physicalDeleteObjectString = "PhysicalDeleteContribucionesXPedimentoSAAIM3Object";
        }

        /// <summary>
        /// Returns one entry per matching row, with the row filter defined by the mapped statement
        /// rather than by this method.
        /// </summary>
        public IList<PedimentoContribution> SelectPedimentoItemContributions(PedimentoContribution param)
        {
            // Lazily stores the IBatisNet singleton mapper in the inherited field, the same guard
            // every method here repeats.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoContribution>("SelectPedimentoItemContributions", param);
        }

        /// <summary>
        /// Has the same parameter and result shape as SelectPedimentoItemContributions, but goes
        /// through its own statement id.
        /// </summary>
        public IList<PedimentoContribution> SelectPedimentoItemContributionsWithoutPartida(PedimentoContribution param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoContribution>("SelectPedimentoItemContributionsWithoutPartida", param);
        }

        public void InsertContributionPartidaPedimento(PedimentoContribution param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertContributionPartidaPedimento", param);
        }

        /// <summary>
        /// Reads back a single string value that the mapped statement selects for this
        /// contribution.
        /// </summary>
        public string SelectFPFromContribuionesXPedimento(PedimentoContribution param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectFPFromContribuionesXPedimento", param);
        }

        /// <summary>
        /// Like SelectFPFromContribuionesXPedimento, but uses the separate Encabezado statement.
        /// </summary>
        public string SelectFPFromContribuionesXPedimentoEncabezado(PedimentoContribution param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectFPFromContribuionesXPedimentoEncabezado", param);
        }
    }
}
