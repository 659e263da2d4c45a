using System.Data;
using System.Web;
using System.Web.UI;
using Brimelor.Shared.Reporting;
using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Tools
{
    public abstract class ReportControl : UserControl
    {
        bool reportScreen;
        public virtual bool ReportScreen
        {
            get { return reportScreen; }
            set { reportScreen = value; }
        }
        /// <summary>
        /// Genera una vista previa del reporte mostrado en la pagina de tal manera que pueda ser mostrado.
        /// </summary>
        public abstract DataSet GenerateDataSource();


        /// <summary>
        /// Genera todos los parametros necesarios para el reporte. Parametros son diferentes que proveedores de informacion.
        /// </summary>
        public abstract IDictionary<string, object> GenerateParameters();


        /// <summary>
        /// Ruta virtual que lleva al reporte en crystal reports a usar para este control. Dejar nulo para reporte en formato nativo.
        /// </summary>
        public abstract string ReportVirtualPath
        {
            get;
        }


        /// <summary>
        /// Obtiene el titulo del reporte como se vaya a usar.
        /// </summary>
        public abstract string ReportTitle
        {
            get;
        }

        /// <summary>
        /// Obtiene el modulo al que pertenece este control para propositos de limitacion de acceso.
        /// </summary>
        public abstract ReportModule Module
        {
            get;
        }


        /// <summary>
        /// Obtiene un valor que indica si se tiene acceso o no a este control. Debe retornar false si el usuario no tiene acceso al control o true si no.
        /// </summary>
        public virtual bool HasAccess
        {
            get { return true; }
        }


        /// <summary>
        /// Obtiene los formatos de reporte obtenibles de este reporte. Afecta el layout de la pantalla para asuntos de exportacion. Nulo para inhabilitar la opcion de dar formato.
        /// </summary>
        public virtual ReportFormat[] GetAvailableFormats()
        {
            return null;
        }


        /// <summary>
        /// Obtiene el formato default a usar. Nulo para limpiar la seleccion de formato.
        /// </summary>
        /// <returns>Valor de formado a usar, o null</returns>
        public virtual ReportFormat? GetDefaultFormat()
        {
            return null;
        }

        public virtual PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            return null;
        }

        public PreparedReport GenerateDefaultPreparedReport(ReportFormat format)
        {
            PreparedReport preparedReport;

            string title = this.ReportTitle;
            DataSet dataSource = this.GenerateDataSource();

            this.FormatTypeReport = format.ToString();

            if (this.ReportVirtualPath != null)
            {
                preparedReport = new CrystalPreparedReport(title, dataSource)
                {
                    Format = format,
                    Parameters = this.GenerateParameters(),
                    ReportVirtualPath = this.ReportVirtualPath
                };
            }
            else if (format == ReportFormat.Excel)
            {
                preparedReport = new ExcelPreparedReport(title, dataSource)
                {
                    Format = ExcelBookFormat.XLSX
                };
            }
            else
            {
                preparedReport = new TextPreparedReport(title, dataSource)
                {
                    IncludeHeaders = true
                };
            }

            return preparedReport;
        }


        public static LoginInfo getLoginInfo()
        {
            LoginInfo login;
            login = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return login;
        }

        public void ResponseRedirect(string url)
        {
            this.Context.Response.Redirect(url, false);
            this.Context.ApplicationInstance.CompleteRequest();
        }
        public string FormatTypeReport = string.Empty;
        #region general
        /// <summary>
        /// Limpia todos los campos de esta pantalla. No tiene que ver con datos de sesiones, simplemente limpia campos y vuelve a establecer valores de inicio.
        /// </summary>
        public abstract void ClearFields();
        #endregion
    }
}
