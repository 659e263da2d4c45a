using System;
using System.Collections.Generic;
using System.Linq;

namespace SupplyTrack.Layout
{
    public class MilestoneConfigurationLayout : LayoutBase
    {
        /// <summary>
        ///  This is an optional property if not specified it will default to the
        ///  login's current company id
        /// </summary>
        public int? IdCompany;
        /// <summary>
        ///  Determining if the report is is bound or not
        /// </summary>
        public bool? IsInbound;
        /// <summary>
        ///  Login of the current user, if not provided,
        ///  it will default to the LoginInfo
        /// </summary>
        public string Login;
        /// <summary>
        ///  Culture - selected language from the user to show the layout
        /// </summary>
        public string Culture;
      
        /// <summary>
        ///  Default constructor, asigns the template to this layout
        /// </summary>
        public MilestoneConfigurationLayout() : base("~/Layout/MilestoneConfiguration.xml") { }

        /// <summary>
        ///  Generates a sample name based on the current selected layout
        /// </summary>
        /// <returns>Formatted file title</returns>
        protected override string GenerateFileTitle()
        {
            return Definition.Name + " " + (IsInbound == true ? Resources.SupplyTrack.Import : Resources.SupplyTrack.Export) + " " + Culture;
        }

        /// <summary>
        ///  Generates a dictionary with the required parameters to generate the layout
        ///  based on the layout defined.
        /// </summary>
        /// <returns>Generated parameters</returns>
        protected override Dictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            if (IdCompany != null)
            {
                parameters.Add("IdCompany", IdCompany);
            }else{
                parameters.Add("IdCompany", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany);
            }
            
            if (IsInbound != null)
            {
                parameters.Add("IsInbound", IsInbound);
            }
            else
            {
                throw new ArgumentNullException("IsInbound");
            }

            if (Login != null)
            {
                parameters.Add("Login", this.Login);
            }
            else
            {
                parameters.Add("Login", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Login);
            }

            if (Culture != null)
            {
                parameters.Add("Culture", Culture);
            }
            else
            {
                parameters.Add("Culture", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture ?? SupplyTrack.Objects.LoginInfo.DefaultCulture);
            }

            return parameters;
        }
    }
}
