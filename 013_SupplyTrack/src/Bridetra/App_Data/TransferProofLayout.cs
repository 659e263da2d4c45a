/*
 * Layout definition for the transfer proof file, built from ~/Layout/TransferProof.xml with a
 * fixed file title.
 */
using System.Collections.Generic;
using SupplyTrack.Data;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Layout
{
    public class TransferProofLayout: LayoutBase
    {
        public int? IdCompany;
        public TransferProofLayout() : base("~/Layout/TransferProof.xml") { }

        protected override Dictionary<string, object> GenerateParameters()
        {
            var data = new Dictionary<string, object>();
            // An explicitly set IdCompany wins; otherwise the current login's company is passed.
            if (IdCompany.HasValue)
                data.Add("IdCompany", IdCompany);
            else 
                data.Add("IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);

            return data;
        }

        protected override string GenerateFileTitle()
        {
            return "Layout de Constancia de Transferencias";
        }
    }
}
