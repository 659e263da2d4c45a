/*
 * Charts the running balance of a bank account for one period, reading the account, month, year
 * and chart type from the query string. On first load, chart type "M" loads the calendar month,
 * and any other type loads a period ending on the account's balance day. Both paths fetch a data
 * set through clsCuentasBancarias, pass it to LoadChartBalance to build the "MovimientosB" series,
 * and set the two calendars to the period. The update button reloads the same month and year data.
 * LoadMovementsChart aligns debit and other movements by date into the "MovimientosB" and
 * "Retiros" series, and the chart event handlers adjust labels and the legend.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using System.Configuration;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Collections;
using Dundas.Charting.WebControl;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_BankConciliationCharts : SupplyTrackPage
    {
        #region VARIABLES GLOBALES
        protected ResourceManager LocRM;
        protected int IdCuenta
        {
            get
            {
                // Yields -1 when the parameter is missing, and int.Parse throws on text that is
                // not a number.
                return int.Parse(Request.QueryString["IdCuenta"] ?? "-1");
            }
        }

        protected string Mes
        {
            get
            {
                // Empty when missing, and the loaders that call int.Parse on it throw in that
                // case; Year behaves the same.
                return Request.QueryString["Mes"] ?? string.Empty;
            }
        }

        protected string Year
        {
            get
            {
                return Request.QueryString["Year"] ?? string.Empty;
            }
        }

        protected string TypeChart
        {
            get
            {
                // Any value other than "M", the default, selects the balance-day period.
                return Request.QueryString["TypeChart"] ?? "M";
            } 
        }

        #endregion

        #region METODOS Y FUNCIONES

        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource base name comes from the AppStrings application setting.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                // The chart is drawn only on the first request; on a postback only btnUpdate_Click
                // draws it again.
                if (TypeChart == "M")
                    LoadChart(IdCuenta, Mes, Year);
                else LoadChartByDate();
            }
        }

        protected void LoadChart(int IdCuenta, string Mes, string Year)
        {

            // Passes -1 as the last argument, where LoadChartByDate passes the account's balance
            // day.
            DataSet ds = clsCuentasBancarias.ConsultarDatosImpresionConciliacionBancaria(ApplicationSettings.ConnectionString, IdCuenta, int.Parse(Mes), int.Parse(Year), int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString(), -1);
            LoadChartBalance(ds);
            // The calendars span the whole month: month 2 of a leap year gives days 1 to 29.
            CalendarFromDate.SelectedDate = new DateTime(int.Parse(Year), int.Parse(Mes), 1);
            CalendarToDate.SelectedDate = new DateTime(int.Parse(Year), int.Parse(Mes), DateTime.DaysInMonth(int.Parse(Year), int.Parse(Mes)));
        }

        protected void LoadChartByDate()
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            BankStatementFileDAL newBankStatementFileDAL = new BankStatementFileDAL();
            // The balance day of the account's bank statement file sets the period's boundaries.
            BankStatementFile newBankStatementFile = newBankStatementFileDAL.SelectBalanceDay(IdCuenta);
            MovimientoBLL movimientoBLL = new MovimientoBLL(li);
            MovimientoFinder movimientoFinder = new MovimientoFinder();
            IList<Movimiento> lstMovimiento = new List<Movimiento>();
            int BalanceDay = newBankStatementFile.BalanceDay;
            DateTime inicio;
            // The period starts the day after the balance day in the previous month, and January
            // wraps to December of the year before; with a balance day of 25 and Mes 3, it runs
            // from day 26 of month 2 to day 25 of month 3.
            if (int.Parse(Mes) == 1)
                inicio = new DateTime(int.Parse(Year) - 1, 12, BalanceDay + 1);
            else
                inicio = new DateTime(int.Parse(Year), int.Parse(Mes) - 1, BalanceDay + 1);
            DateTime final = new DateTime(int.Parse(Year), int.Parse(Mes), BalanceDay);
            // Same query as the monthly path, except that the balance day is passed instead of -1.
            DataSet ds = clsCuentasBancarias.ConsultarDatosImpresionConciliacionBancaria(ApplicationSettings.ConnectionString, IdCuenta, int.Parse(Mes), int.Parse(Year), int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString(), BalanceDay);
            LoadChartBalance(ds);
            CalendarFromDate.SelectedDate = inicio;
            CalendarToDate.SelectedDate = final;
        }

        protected void crtMovimientos_PrePaint(object sender, ChartPaintEventArgs e)
        {
            ChartArea chartArea = sender as ChartArea;
            // Only acts when the sender is a ChartArea.
            if (chartArea != null)
            {
                // Smart labels are turned off while the X axis is zoomed and turned back on when
                // it is not.
                crtMovimientos.Series["MovimientosB"].SmartLabels.Enabled = !chartArea.AxisX.View.IsZoomed;
            }

        }

        protected void crtMovimientos_CustomizeLegend(Chart sender, CustomizeLegendEventArgs e)
        {
            // The first legend item is renamed to the localized Balance text, and the area is
            // recalculated after the legend changes.
            e.LegendItems[0].Name = Resources.SupplyTrack.Balance;
            sender.ChartAreas["Default"].ReCalc();
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            MovimientoBLL movimientoBLL = new MovimientoBLL(li);
            MovimientoFinder movimientoFinder = new MovimientoFinder();
            IList<Movimiento> lstMovimiento = new List<Movimiento>();
            movimientoFinder.IdCuenta = IdCuenta;
            // Both date boxes are parsed with the current culture, and text that is not a date
            // throws before the data is read.
            movimientoFinder.FromDate = DateTime.Parse(txtFromDate.Text);
            movimientoFinder.ToDate = DateTime.Parse(txtToDate.Text);
            try
            {
                // The data is requested by Mes and Year with -1, the same as the monthly path.
                DataSet ds = clsCuentasBancarias.ConsultarDatosImpresionConciliacionBancaria(ApplicationSettings.ConnectionString, IdCuenta, int.Parse(Mes), int.Parse(Year), int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString(), -1);
                LoadChartBalance(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void LoadMovementsChart(IList<Movimiento> lstMovimiento)
        {
            IList<Movimiento> lstDebitos = new List<Movimiento>();
            IList<Movimiento> lstOthers = new List<Movimiento>();
            foreach (Movimiento mov in lstMovimiento)
            {
                // Type "D" goes to debits. Types "R" and "P" have their Saldo negated in place on
                // the caller's objects and go to others, and every other type is dropped.
                if (mov.Tipo == "D")
                {
                    lstDebitos.Add(mov);
                }
                else if (mov.Tipo == "R" || mov.Tipo == "P")
                {
                    mov.Saldo = mov.Saldo * -1;
                    lstOthers.Add(mov);
                }
            }

            // Adds a zero-balance entry to others for each debit date missing there; the next loop
            // does the reverse, so both lists end with the same dates. Debits on dates A and B
            // with others on B and C give A, B and C in both lists.
            foreach (Movimiento rangoD in lstDebitos)
            {
                Movimiento localRangoD = rangoD;
                bool exist = false;
                foreach (Movimiento rangoO in lstOthers)
                {
                    Movimiento localRangoO = rangoO;
                    if (localRangoD.SFecha == localRangoO.SFecha)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    Movimiento newRangoO = new Movimiento();
                    newRangoO.SFecha = localRangoD.SFecha;
                    newRangoO.Saldo = 0;
                    lstOthers.Add(newRangoO);
                }
            }

            foreach (Movimiento rangoO in lstOthers)
            {
                Movimiento localRangoO = rangoO;
                bool exist = false;
                foreach (Movimiento rangoD in lstDebitos)
                {
                    Movimiento localRangoD = rangoD;
                    if (localRangoO.SFecha == localRangoD.SFecha)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    Movimiento newRangoD = new Movimiento();
                    newRangoD.SFecha = localRangoO.SFecha;
                    newRangoD.Saldo = 0;
                    lstDebitos.Add(newRangoD);
                }
            }

            // The ordering compares the SFecha values, which are the text of the dates.
            var lstD = lstDebitos.OrderBy(o => o.SFecha).ToList();
            var lstO = lstOthers.OrderBy(o => o.SFecha).ToList();

            // X values come from SFecha and Y values from Saldo.
            crtMovimientos.Series["MovimientosB"].Points.DataBind(lstD, "SFecha", "Saldo", "");
            crtMovimientos.Series["Retiros"].Points.DataBind(lstO, "SFecha", "Saldo", "");

            crtMovimientos.Series["MovimientosB"].EmptyPointStyle.BorderWidth = 0;
            crtMovimientos.Series["MovimientosB"].SetAttribute("EmptyPointValue", "Zero");
            crtMovimientos.Series["Retiros"].EmptyPointStyle.BorderWidth = 0;
            crtMovimientos.Series["Retiros"].SetAttribute("EmptyPointValue", "Zero");

            // Points with a value of zero, including the padding entries, are marked empty and
            // drawn with no border, so they appear as gaps.
            foreach (DataPoint value in crtMovimientos.Series["MovimientosB"].Points)
            {
                if (value.YValues[0] == 0)
                    value.Empty = true;
            }
            foreach (DataPoint value in crtMovimientos.Series["Retiros"].Points)
            {
                if (value.YValues[0] == 0)
                    value.Empty = true;
            }
        }

        protected void LoadChartBalance(DataSet ds)
        {

            // The second table is used: its first row holds the opening amount, and the rows after
            // it hold dated movements. The table needs at least one row, since reading Rows[0] of
            // an empty table throws.
            DataTable dt = ds.Tables[1];
            IList<Movimiento> lstMovimiento = new List<Movimiento>();
            Movimiento movimientoTmp;
            decimal TotalImporte = 0;
            string DateDTM = string.Empty;
            string DateDTMSearch = string.Empty;
            movimientoTmp = new Movimiento();
            decimal Importe = 0;
            // The opening amount seeds the running total but is not plotted as a point.
            TotalImporte = decimal.Parse(dt.Rows[0]["Importe"].ToString());
            // Consecutive rows with the same short date collapse into one point whose Saldo is the
            // total after that day's last row; an opening of 100 with rows (d1, +10), (d1, -5),
            // (d2, +20) gives points d1 at 105 and d2 at 125.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                DateDTMSearch = DateTime.Parse(dt.Rows[i]["Fecha"].ToString()).ToShortDateString();
                if (i == 1)
                {
                    Importe = decimal.Parse(dt.Rows[i]["Importe"].ToString());
                    TotalImporte = TotalImporte + Importe;
                    movimientoTmp.SFecha = DateTime.Parse(dt.Rows[i]["Fecha"].ToString()).ToShortDateString();
                    movimientoTmp.Saldo = TotalImporte;
                    // A point is added to the list when the date changes or when the final row is
                    // reached; if the table has only the opening row, no points are added.
                    if (i == dt.Rows.Count - 1)
                        lstMovimiento.Add(movimientoTmp);
                    DateDTM = DateTime.Parse(dt.Rows[i]["Fecha"].ToString()).ToShortDateString();

                }
                else
                {
                    // Only the previous row's date is compared, so a date that shows up again
                    // after a different date starts a new point.
                    if (DateDTM == DateDTMSearch)
                    {
                        //Agregar el valor en la movimientoTmp
                        Importe = decimal.Parse(dt.Rows[i]["Importe"].ToString());
                        TotalImporte = TotalImporte + Importe;
                        movimientoTmp.Saldo = TotalImporte;
                        if (i == dt.Rows.Count - 1)
                            lstMovimiento.Add(movimientoTmp);
                    }
                    else
                    {//Agregar a la lista
                        lstMovimiento.Add(movimientoTmp);

                        //Nuev movientoTmp
                        movimientoTmp = new Movimiento();
                        movimientoTmp.SFecha = DateTime.Parse(dt.Rows[i]["Fecha"].ToString()).ToShortDateString();
                        Importe = decimal.Parse(dt.Rows[i]["Importe"].ToString());
                        TotalImporte = TotalImporte + Importe;
                        movimientoTmp.Saldo = TotalImporte;
                        DateDTM = DateTime.Parse(dt.Rows[i]["Fecha"].ToString()).ToShortDateString();
                        if (i == dt.Rows.Count - 1)
                            lstMovimiento.Add(movimientoTmp);
                    }
                }

            }
            // Replaces the "MovimientosB" series with the daily balance points.
            crtMovimientos.Series["MovimientosB"].Points.DataBind(lstMovimiento, "SFecha", "Saldo", "");
        }
        #endregion
    }
}
