using System;
using System.Collections.Generic;

using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PlannerDAL
    /// </summary>
    public class PlannerDAL : GenericDAL<Planner, String, PlannerFinder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlannerDAL"/> class.
        /// </summary>
        public PlannerDAL()
        {

        }

        /// <summary>
        /// Gets the planners of invoice.
        /// </summary>
        /// <param name="idFactura">The id factura.</param>
        /// <returns></returns>
        public System.Collections.Generic.IList<Planner> GetPlannersOfInvoice(int idFactura)
        {
            selectString = "SelectPalnnerOfInvoice";
            IList<Planner> resultado = new List<Planner>();
            if (mapper == null)
                mapper = Mapper.Instance();
            resultado = mapper.QueryForList<Planner>(selectString, idFactura);
            return resultado;
        }
    }
}
