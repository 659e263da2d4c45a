/*
 * Edits the yearly work schedule of one location or entity, picked by the idLocation and idEntity
 * query strings. The schedule holds the weekdays that are worked and the dates marked as holidays.
 * On first load Page_Load fills the year list, shows the owner's label, loads the schedule through
 * loadWorkScheduleCompletely and checks the entity-type role. LoadSchedule is the one path that
 * writes a WorkSchedule into the controls, and btnApply_Click reads the same controls back in the
 * same order to save it. The id kept in hdnIdWorkSchedule links a saved schedule to
 * btnNextFromActual_Click, which asks for the following year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Threading;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
public class Pop_WorkSchedule : SupplyTrackPage
{
    protected ScriptManager sm;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
    protected UpdatePanel udpMessage;
    protected Label lblMessage;
    protected Label lblLocation;
    protected UpdatePanel udpWorkDays;
    /// <summary>
    /// Items 0 to 6 are read and written as Sunday through Saturday by both LoadSchedule and
    /// btnApply_Click, so the markup must list the days in that order.
    /// </summary>
    protected CheckBoxList cklWorkDays;
    protected UpdatePanel udpYear;
    protected DropDownList ddlYear;
    protected UpdatePanel udpCalendar;
    /// <summary>
    /// The dates selected on this calendar are the schedule's holidays, both when loading and when
    /// saving.
    /// </summary>
    protected DrameTec.Calendar2.Calendar calWorkSchedule;
    protected CustomValidator cusHolidays;
    protected UpdatePanel udpApply;
    protected Button btnApply;
    protected Button btnNextFromActual;
    /// <summary>
    /// Carries the id of the schedule on screen across postbacks; btnNextFromActual_Click treats
    /// "-1" as a schedule that has not been saved.
    /// </summary>
    protected HiddenField hdnIdWorkSchedule;
    protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
    protected Panel pnlPopup;

    protected void Page_Load(object sender, EventArgs e)
    {
          try
          {
              // All setup runs only on the first request, because the controls keep their values
              // across postbacks.
              if (!IsPostBack)
              {
                  LoginInfo login = getLoginInfo();

                  int idLocation = -1;
                  int idEntity = -1;

                  // A missing parameter becomes -1, but a value that fails to parse leaves 0,
                  // because TryParse writes 0 on failure; both are not greater than 0, so either
                  // way the entity branch below is taken.
                  int.TryParse(Request.QueryString["idLocation"] ?? "-1", out idLocation);
                  int.TryParse(Request.QueryString["idEntity"] ?? "-1", out idEntity);

                  // Adds 20 years, from ten before the current year up to nine after it, because
                  // the bound is exclusive.
                  for (int i = DateTime.Now.Year - 10; i < DateTime.Now.Year + 10; i++) ddlYear.Items.Add(new ListItem(i.ToString(), i.ToString()));

                  ddlYear.SelectedValue = DateTime.Now.Year.ToString();
                  calWorkSchedule.DateFirstMonth = new DateTime(DateTime.Now.Year, 1, 1);

                  // A positive location id wins, and the entity is only looked up when no usable
                  // location id was given.
                  if (idLocation > 0)
                  {
                      Ubicacion item = new UbicacionBLL(getLoginInfo()).Select(idLocation);

                      lblLocation.Text = item.NumeroUbicacion + " / " + item.Descripcion;
                  }
                  else
                  {
                      Entidad item = new EntidadBLL(getLoginInfo()).Select(idEntity);

                      lblLocation.Text = item.NumeroEntidad + " / " + item.RazonSocial;
                  }

                  // The year is read back from the list just filled, so the first load always asks
                  // for the current year.
                  loadWorkScheduleCompletely(idLocation, idEntity, int.Parse(ddlYear.SelectedValue));

                  //Allow enter only the active modules
                  if (Request.QueryString["idEntity"] != null) 
                  {
                      System.Data.DataRow dr = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["idEntity"])).Tables[0].Rows[0];
                      string tipo = dr["Tipo"].ToString();
                      // Types P, L, A, M, T and S each need their own role and redirect to the
                      // no-access page without it; C, U and any other value pass with no check.
                      switch (tipo)
                      {
                          case "C":
                              break;
                          case "P":
                              if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1359"))
                                  Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");
                              break;
                          case "L":
                              if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1358"))
                                  Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");
                              break;
                          case "A":
                              if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1362"))
                                  Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");
                              break;
                          case "U":
                              break;
                          case "M":
                              if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1360"))
                                  Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");
                              break;
                          case "T":
                              if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1361"))
                                  Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");
                              break;
                          case "S":
                              if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1363"))
                                  Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");
                              break;
                      }
                  }
              }

              // Clears any old message on each request that gets this far; a validation error
              // skips this line and shows its own text instead.
              lblMessage.Text = string.Empty;
          }
          catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
          {
              lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
          }
    }

    protected void btnApply_Click(object sender, EventArgs e)
    {
        // The business object is created before the try block, so a failure while creating it is
        // not caught by the validation handler below.
        WorkScheduleBLL workScheduleBLL = new WorkScheduleBLL(getLoginInfo());
    
        try
        {
            int idLocation = -1;
            int idEntity = -1;

            int.TryParse(Request.QueryString["idLocation"] ?? "-1", out idLocation);
            int.TryParse(Request.QueryString["idEntity"] ?? "-1", out idEntity);

            WorkSchedule workScheduleToSave = new WorkSchedule();

            workScheduleToSave.IdEntity = idEntity;
            workScheduleToSave.IdLocation = idLocation;

            // The indexes must match LoadSchedule: index 0 is Sunday and index 6 is Saturday.
            workScheduleToSave.Sunday = cklWorkDays.Items[0].Selected;
            workScheduleToSave.Monday = cklWorkDays.Items[1].Selected;
            workScheduleToSave.Tuesday = cklWorkDays.Items[2].Selected;
            workScheduleToSave.Wednesday = cklWorkDays.Items[3].Selected;
            workScheduleToSave.Thursday = cklWorkDays.Items[4].Selected;
            workScheduleToSave.Friday = cklWorkDays.Items[5].Selected;
            workScheduleToSave.Saturday = cklWorkDays.Items[6].Selected;

            workScheduleToSave.Year = int.Parse(ddlYear.SelectedValue);

            // Each selected calendar date becomes one holiday entry, so an empty selection saves a
            // schedule with no holidays.
            foreach (DateTime dt in calWorkSchedule.SelectedDates)
            {
                WorkScheduleHoliday holiday = new WorkScheduleHoliday();
                holiday.Date = dt;

                workScheduleToSave.WorkScheduleHolidays.Add(holiday);
            }

            // The id that InsertUpdate returns replaces the hidden value, which lets
            // btnNextFromActual_Click work without a reload.
            hdnIdWorkSchedule.Value = workScheduleBLL.InsertUpdate(workScheduleToSave, int.Parse(ddlYear.SelectedValue)).ToString();
        }
        catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
        {
            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
        }
    }

    protected void btnNextFromActual_Click(object sender, EventArgs e)
    {
        try
        {
            // Next-year generation needs a stored schedule id. While the value is "-1" the user
            // sees the not-saved message instead.
            if (hdnIdWorkSchedule.Value != "-1")
            {
                LoginInfo loginInfo = getLoginInfo();

                // The generated schedule goes through LoadSchedule, so the year list and calendar
                // move to the year of its first holiday.
                LoadSchedule(new WorkScheduleBLL(loginInfo).genNextYear(int.Parse(hdnIdWorkSchedule.Value)));
            }
            else
                lblMessage.Text = Resources.Errors.WorkScheduleNotSaved;


        }
        catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
        {
            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
        }
    }

    protected void ddlYear_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int idLocation = -1;
            int idEntity = -1;

            int.TryParse(Request.QueryString["idLocation"] ?? "-1", out idLocation);
            int.TryParse(Request.QueryString["idEntity"] ?? "-1", out idEntity);

            // Reloads every control for the newly chosen year, which drops any unsaved changes to
            // weekdays or holidays.
            loadWorkScheduleCompletely(idLocation, idEntity, int.Parse(ddlYear.SelectedValue));
        }
        catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
        {
            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
        }
    }

    private void loadWorkScheduleCompletely(int idLocation, int idEntity, int year)
    {
        LoginInfo  loginInfo  =  getLoginInfo();
        WorkScheduleFinder workScheduleFinder = new WorkScheduleFinder();

        workScheduleFinder.IdLocation = idLocation;
        workScheduleFinder.IdEntity = idEntity;
        workScheduleFinder.WorkScheduleYear = year;

        // Only the first match is used. With no match an empty WorkSchedule is loaded, which
        // clears the checkboxes and the calendar selection.
        System.Collections.Generic.IList<WorkSchedule> workscheduleCol = new WorkScheduleBLL(loginInfo).Select(workScheduleFinder);

        if (workscheduleCol.Count > 0)
            LoadSchedule(workscheduleCol[0]);
        else
            LoadSchedule(new WorkSchedule());
    }

    private void LoadSchedule(WorkSchedule workSchedule)
    {
        // The id is stored even for an empty schedule, so the hidden field always reflects the
        // schedule on screen.
        hdnIdWorkSchedule.Value = workSchedule.IdWorkSchedule.ToString();

        cklWorkDays.Items[0].Selected = workSchedule.Sunday;
        cklWorkDays.Items[1].Selected = workSchedule.Monday;
        cklWorkDays.Items[2].Selected = workSchedule.Tuesday;
        cklWorkDays.Items[3].Selected = workSchedule.Wednesday;
        cklWorkDays.Items[4].Selected = workSchedule.Thursday;
        cklWorkDays.Items[5].Selected = workSchedule.Friday;
        cklWorkDays.Items[6].Selected = workSchedule.Saturday;

        DrameTec.Calendar2.Calendar.SelectedDatesList selectedDates = new DrameTec.Calendar2.Calendar.SelectedDatesList();

        foreach (WorkScheduleHoliday holiday in workSchedule.WorkScheduleHolidays)
            selectedDates.Add(holiday.Date);

        // The calendar's first month and the year list both follow the year of the first holiday
        // when there is one, and otherwise keep the selected year. For example, if the list shows
        // one year and the first holiday falls in the next year, both move to that next year.
        calWorkSchedule.SelectedDates = selectedDates;
        calWorkSchedule.DateFirstMonth = new DateTime(selectedDates.Count > 0 ? ((DateTime)selectedDates[0]).Year : int.Parse(ddlYear.SelectedValue), 1, 1);
        ddlYear.SelectedValue = (selectedDates.Count > 0 ? ((DateTime)selectedDates[0]).Year : int.Parse(ddlYear.SelectedValue)).ToString();        
    }

    private string handleError(Exception ex)
        {
            string message;
            //If exceptions is thrown from BLL layer, then load exception message from resource
            if (ex.Message.StartsWith("BLL"))
            {
                message = Resources.Errors.ResourceManager.GetString(ex.Message);
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)HttpContext.Current.Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)HttpContext.Current.Session["culture"]);
                ResourceManager rm0 = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                message = ex.Message.StartsWith("1BLL") ? rm0.GetString(ex.Message) : ex.Message;

            }
            return message;
        }
}
}
