/*
 * Binds the layout from ~/Layout/DODA.xml to one DODA record by passing its id as the IdDoda
 * global value.
 */
using System.Collections.Generic;
using System.Web;
using Brimelor.Shared.Layout;

namespace SupplyTrack.Layout
{
    public class DODALayout : LayoutBase
    {
        public int? IdDoda;

        public DODALayout() : base("~/Layout/DODA.xml") { }

        protected override Dictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> globalParameters = new Dictionary<string, object>();
            // A null IdDoda compares false here, so null, zero or negative ids add no parameter.
            if (IdDoda>0) globalParameters.Add("IdDoda", IdDoda);
            return globalParameters;
        }
        protected override string GenerateFileTitle()
        {
            return Definition.Name;
        }
    }
}
