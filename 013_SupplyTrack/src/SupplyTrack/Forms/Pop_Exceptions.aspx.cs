using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Causas de la excepción
    /// </summary>
    public partial class Pop_Exceptions : SupplyTrackPage
    {
        #region Propiedades
        /// <summary>
        /// Guid de la excepción
        /// </summary>
        public string GUIDExceptionget
        {
            get { return Request.QueryString["GUID"] ?? string.Empty; }
        }

        /// <summary>
        /// IdException
        /// </summary>
        public int IdException
        {
            get
            {
                int i = -1;
                int.TryParse(Request.QueryString["IdException"], out i);
                return i;
            }
        }
        #endregion

        /// <summary>
        /// Refresh data on page load
        /// </summary>
        /// <param name="sender">Recived from Page Load Event</param>
        /// <param name="e">Recived from Page Load Event</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            if (IdException > 0)
            {
                ExceptionTrack objException = new ExceptionTrack();
                ExceptionTrackFinder objFinder = new ExceptionTrackFinder();
                ExceptionTrackBLL objBLL = new ExceptionTrackBLL(objLoginInfo);
                objFinder.IdException = IdException;
                objFinder.Culture = objLoginInfo.Culture;
                objException = objBLL.SelectExceptionInfo(objFinder);
                if (objException != null)
                    lblExceptionName.Text = objException.Description;
            }
        }

        /// <summary>
        /// Asigna la causa seleccionada a la excepción
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            ExceptionTrackBLL objBLL = new ExceptionTrackBLL(getLoginInfo());
            ExceptionTrack objException = new ExceptionTrack();
            objException.IdCausa = int.Parse(ddlCauses.SelectedValue);
            objException.IdException = IdException;
            objBLL.UpdateCauseException(objException);
        }
    }
}
