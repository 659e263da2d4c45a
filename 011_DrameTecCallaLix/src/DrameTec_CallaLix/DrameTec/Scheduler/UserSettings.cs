/*
 * Holds one user's scheduler preferences and saves them through the Scheduler's user settings data
 * source. Enum-typed preferences are kept in their stored forms: DefaultView and WeekStart as int
 * codes, TimeFormat as a short text code and ShowWeekend as 0 or 1. Public properties translate
 * these both ways, and internal get and set methods expose the raw codes. The internal Commit must
 * attach a Scheduler and user ID before Save can write anything; until then Save returns false.
 * The bound dates can be changed only from inside the assembly.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    public class UserSettings
    {
        private int DataUserID;
        private string DataLanguage = "";
        private int DataTimezone = 0;
        private string DataDateFormat = "";
        private string DataTimeFormat = "";

        /// <summary>
        /// Defaults are the Week view, four custom-view days, ShowWeekend false and a week starting
        /// on Sunday.
        /// </summary>
        private int DataDefaultView = (int)DefaultViews.Week;
        private int DataCustomViewDayNumber = 4;
        private int DataShowWeekend = 0;        
        private int DataWeekStart = (int)DayOfWeek.Sunday;

        /// <summary>
        /// Both bound dates take the clock time when the instance is constructed and change only
        /// through the internal setters.
        /// </summary>
        private DateTime DataBoundStartDate = DateTime.Now;
        private DateTime DataBoundEndDate = DateTime.Now;

        /// <summary>
        /// 0 until Commit sets it.
        /// </summary>
        public int UserID
        {
            get { return DataUserID; }
        }

        public DefaultViews DefaultView
        {
            get 
            {
                // Codes outside 0 to 5, which setDefaultView can store, read back as Week, while
                // getDefaultView and Save still see the raw code. For example, setDefaultView(9)
                // makes DefaultView return Week, but Save writes 9.
                switch (DataDefaultView)
                {
                    case 0:
                        return DefaultViews.Day;
                    case 1:
                        return DefaultViews.Week;
                    case 2:
                        return DefaultViews.Month;
                    case 3:
                        return DefaultViews.CustomView;
                    case 4:
                        return DefaultViews.Agenda;
                    case 5:
                        return DefaultViews.Settings;
                    default:
                        return DefaultViews.Week;
                }
            }
            set 
            {
                // A value outside the enum's six members, such as (DefaultViews)7, matches no case
                // and leaves the stored code unchanged.
                switch (value)
                {
                    case DefaultViews.Day:
                        DataDefaultView = 0;
                        break;
                    case DefaultViews.Week:
                        DataDefaultView = 1;
                        break;
                    case DefaultViews.Month:
                        DataDefaultView = 2;
                        break;
                    case DefaultViews.CustomView:
                        DataDefaultView = 3;
                        break;
                    case DefaultViews.Agenda:
                        DataDefaultView = 4;
                        break;
                    case DefaultViews.Settings:
                        DataDefaultView = 5;
                        break;
                }
            }
        }

        /// <summary>
        /// No range check is made; any int is kept and saved.
        /// </summary>
        public int CustomViewDayNumber
        {            
            get { return DataCustomViewDayNumber; }
            set { DataCustomViewDayNumber = value; }            
        }        

        /// <summary>
        /// Unlike the text setters on Event, null is stored as given here and passed on by Save.
        /// </summary>
        public string Language
        {            
            get { return DataLanguage; }
            set { DataLanguage = value; }                        
        }

        /// <summary>
        /// Stored and saved as a plain int; nothing in this class converts or bounds it.
        /// </summary>
        public int Timezone
        {            
            get { return DataTimezone; }
            set { DataTimezone = value; }
        }

        public string DateFormat
        {            
            get { return DataDateFormat; }
            set { DataDateFormat = value; }            
        }

        public TimeFormats TimeFormat
        {            
            set 
            { 
                // Writes "12h" or "24h"; an undefined enum value matches no case and leaves the
                // text unchanged.
                switch(value)
                {
                    case TimeFormats.TwelveHours:
                        DataTimeFormat = "12h";
                        break;
                    case TimeFormats.TwentyFourHours:
                        DataTimeFormat = "24h";
                        break;
                }
            }

            
            get 
            {
                // Any stored text other than these two, including the initial value, reads as
                // TwentyFourHours, while Save still writes the raw text.
                switch (DataTimeFormat)
                {
                    case "12h":
                        return TimeFormats.TwelveHours;                        
                    case "24h":
                        return TimeFormats.TwentyFourHours;                        
                }
                return TimeFormats.TwentyFourHours;
            }
        }

        public DayOfWeek WeekStart
        {            
            set 
            {
                // Each day is stored as its DayOfWeek number, from Sunday as 0 through Saturday as
                // 6, the same values the enum itself defines.
                switch (value)
                {
                    case DayOfWeek.Sunday:
                        DataWeekStart = (int)0;
                        break;
                    case DayOfWeek.Monday:
                        DataWeekStart = (int)1;
                        break;
                    case DayOfWeek.Tuesday:
                        DataWeekStart = (int)2;
                        break;
                    case DayOfWeek.Wednesday:
                        DataWeekStart = (int)3;
                        break;
                    case DayOfWeek.Thursday:
                        DataWeekStart = (int)4;
                        break;
                    case DayOfWeek.Friday:
                        DataWeekStart = (int)5;
                        break;
                    case DayOfWeek.Saturday:
                        DataWeekStart = (int)6;
                        break;
                }
            }
            get 
            {
                // Codes outside 0 to 6, which setWeekStart can store, read back as Sunday, while
                // Save writes the raw code.
                switch (DataWeekStart)
                {
                    case (int)0:
                        return System.DayOfWeek.Sunday;
                    case (int)1:
                        return System.DayOfWeek.Monday;
                    case (int)2:
                        return System.DayOfWeek.Tuesday;
                    case (int)3:
                        return System.DayOfWeek.Wednesday;
                    case (int)4:
                        return System.DayOfWeek.Thursday;
                    case (int)5:
                        return System.DayOfWeek.Friday;
                    case (int)6:
                        return System.DayOfWeek.Saturday;
                    default:
                        return System.DayOfWeek.Sunday;
                }
            }
        }

        public bool ShowWeekend
        {
            // Convert.ToInt32 stores true as 1 and false as 0. Convert.ToBoolean reads any nonzero
            // code as true, so a stored 2 would read as true.
            set { DataShowWeekend = Convert.ToInt32(value); }
            get { return Convert.ToBoolean(DataShowWeekend); }
        }

        public DateTime BoundStartDate
        {
            get { return DataBoundStartDate; }            
        }

        public DateTime BoundEndDate
        {
            get { return DataBoundEndDate; } 
        }

        Scheduler scheduler;

        /// <summary>
        /// Binds the settings to a Scheduler and a user; Save depends on this call having run.
        /// </summary>
        internal void Commit(Scheduler s, int userid)
        {
            this.scheduler = s;
            this.DataUserID = userid;
        }
        /// <summary>
        /// These raw setters and getters bypass the enum mapping, so they can store and return
        /// codes that the public properties would ignore or remap.
        /// </summary>
        internal void setDefaultView(int code)
        {
            this.DataDefaultView = code;
        }
        internal int getDefaultView()
        {
            return this.DataDefaultView;
        }
        internal void setWeekStart(int code)
        {
            this.DataWeekStart = code;
        }
        internal int getWeekStart()
        {
            return this.DataWeekStart;
        }

        /// <summary>
        /// Raw code; it is 0 or 1 when set through ShowWeekend.
        /// </summary>
        internal int getShowWeekend()
        {
            return this.DataShowWeekend;
        }

        internal void setBoundStartDate(DateTime startDate)
        {
            this.DataBoundStartDate = startDate;
        }
        internal void setBoundEndDate(DateTime endDate)
        {
            this.DataBoundEndDate = endDate;
        }

        /// <summary>
        /// Writes eleven parameters, all as strings, and returns true only when Update reports at
        /// least one affected row. The bound dates go through DateTime.ToString, so their text
        /// follows the current thread culture. A false result also covers a missing Scheduler or a
        /// false succeedInitDatabase.
        /// </summary>
        public bool Save()
        {            
            if(scheduler != null)
            {
                if (scheduler.succeedInitDatabase)
                {                    
                    scheduler.UserSettingsDataSource.UpdateParameters["UserID"].DefaultValue = DataUserID.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["Language"].DefaultValue = DataLanguage;
                    scheduler.UserSettingsDataSource.UpdateParameters["Timezone"].DefaultValue = DataTimezone.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["DateFormat"].DefaultValue = DataDateFormat;
                    scheduler.UserSettingsDataSource.UpdateParameters["TimeFormat"].DefaultValue = DataTimeFormat; 
                    scheduler.UserSettingsDataSource.UpdateParameters["ShowWeekend"].DefaultValue = DataShowWeekend.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["WeekStart"].DefaultValue = DataWeekStart.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["DefaultView"].DefaultValue = DataDefaultView.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["CustomViewDayNumber"].DefaultValue = DataCustomViewDayNumber.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["BoundStartDate"].DefaultValue = DataBoundStartDate.ToString();
                    scheduler.UserSettingsDataSource.UpdateParameters["BoundEndDate"].DefaultValue = DataBoundEndDate.ToString();

                    int recordAffected = scheduler.UserSettingsDataSource.Update();

                    if (recordAffected > 0)
                        return true;
                    return false;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }

    
}
