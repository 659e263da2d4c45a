/*
 * Builds the parameters and title for the VUCEM pedimento listing layout defined in
 * ListarPedimentosVucem.xml. GenerateParameters chooses the company id and registers a new layout
 * request whose id goes into the parameters, and GenerateFileTitle returns a fixed title.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.ObjectsTemp;
using System.Collections.Generic;

namespace SupplyTrack.Layout
{
    public class ListarPedimentosVucemLayout : LayoutBase
    {
        public int? IdCompany;

        public ListarPedimentosVucemLayout()
            : base("~/Layout/ListarPedimentosVucem.xml")
        {            
        }

        protected override Dictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            
            // When IdCompany is set it overrides the company; when it is null, the current login's
            // company is used.
            if (IdCompany.HasValue)
            {
                parameters.Add("IdCompany", IdCompany);
            }
            else
            {
                parameters.Add("IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
            }

            // A new layout request is created on every call and always for the login's company,
            // even when IdCompany was overridden; its id is passed as a string.
            VucemBLL bll = new VucemBLL(LoginInfo.CurrentLoginInfo);
            int idVucemRequest = bll.CreateLayoutRequest(LoginInfo.CurrentLoginInfo.IdCompany);
            parameters.Add("IdVucemRequest", idVucemRequest.ToString());

            return parameters;
        }

        protected override string GenerateFileTitle()
        {  
            return "Listar Pedimentos VUCEM";
        }
    }
}
