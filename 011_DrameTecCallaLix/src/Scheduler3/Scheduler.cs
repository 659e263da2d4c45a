/*
 * An ASP.NET server control that renders a scheduler as an iframe plus client scripts, and answers
 * the browser's client callbacks for events, categories and user settings stored in SQL tables. A
 * host page first calls Login or newUser. Both build the three SqlDataSource objects from the
 * ProviderName, ConnectionString and table-name properties, then read or write a settings row. The
 * UserID held in the shared settings field is the @UserID that the event and category queries
 * pass. Render emits markup and an init script whose CallServer function sends a bracket-encoded
 * XML request. RaiseCallbackEvent converts and parses that request, dispatches on its type
 * attribute, raises the matching before and after server events, writes the database and fills
 * xmlResponse, which GetCallbackResult returns. Configuration lives in ViewState, which the
 * constructor seeds so that every property has a default.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Collections.Specialized;
using System.Xml;
using System.Web.UI.WebControls;
using System.Text;

namespace DrameTec.Scheduler
{
    /// <summary>
    /// Markup the designer inserts when the control is dropped from the toolbox; {0} is replaced
    /// with the registered tag prefix.
    /// </summary>
    [ToolboxData("<{0}:Scheduler runat=\"server\">[Scheduler]</{0}:Scheduler>")]
    [DefaultProperty("Scheduler")]
	public class Scheduler: System.Web.UI.Control, INamingContainer, IPostBackDataHandler, ICallbackEventHandler
    {
	    #region public properties

		/// <summary>
		/// Created anew on each Render and used there to register the script blocks as startup
		/// scripts when the control sits inside a server form.
		/// </summary>
		private ScriptManagerHelper myScriptManager = null;
        /// <summary>
        /// Raised at the end of a CreateEvent callback on every path (inserted, failed or
        /// cancelled); the argument reports the outcome through setCreateSucceed.
        /// </summary>
        public event SchedulerCreateEventHandler CreateEvent;

			/// <summary>
			/// Each On... method raises its event only when at least one handler is attached; a
			/// subclass can override it to run code around raising the event, or in place of it.
			/// </summary>
			protected virtual void OnCreateEvent(SchedulerCreateEventArg e)
			{
				if ( CreateEvent != null )
					CreateEvent(this, e) ;
			}
			
        /// <summary>
        /// Raised before the insert with the Event built from the request; a handler can set
        /// CreateEventCancel, or replace CreatedEvent, because the insert uses whatever
        /// CreatedEvent holds after the handlers return.
        /// </summary>
        public event SchedulerBeforeCreateEventHandler BeforeCreateEvent;

			protected virtual void OnBeforeCreateEvent(SchedulerBeforeCreateEventArg e)
			{
				if ( BeforeCreateEvent != null )
					BeforeCreateEvent(this, e) ;
			}
			
        /// <summary>
        /// Raised after an UpdateEvent callback on every path; its UpdatedEvent is reread from the
        /// database, so it shows the stored state rather than the requested values.
        /// </summary>
        public event SchedulerUpdateEventHandler UpdateEvent;

			protected virtual void OnUpdateEvent(SchedulerUpdateEventArg e)
			{
				if ( UpdateEvent != null )
					UpdateEvent(this, e) ;
			}
			
        /// <summary>
        /// Its argument carries OriginalEvent read from the database and UpdatedEvent built from
        /// the request; setting UpdateEventCancel skips the save, and the stored event is sent back
        /// to the client.
        /// </summary>
        public event SchedulerBeforeUpdateEventHandler BeforeUpdateEvent;

			protected virtual void OnBeforeUpdateEvent(SchedulerBeforeUpdateEventArg e)
			{
				if ( BeforeUpdateEvent != null )
					BeforeUpdateEvent(this, e) ;
			}
			
        /// <summary>
        /// Raised after every DeleteEvent callback; DeletedEvent is the Clone taken before the
        /// before-handler ran.
        /// </summary>
        public event SchedulerDeleteEventHandler DeleteEvent;

			protected virtual void OnDeleteEvent(SchedulerDeleteEventArg e)
			{
				if ( DeleteEvent != null )
					DeleteEvent(this, e) ;
			}
			
        /// <summary>
        /// A handler can set DeleteEventCancel; the event is then kept and its id is still echoed
        /// to the client with an info message.
        /// </summary>
        public event SchedulerBeforeDeleteEventHandler BeforeDeleteEvent;

			protected virtual void OnBeforeDeleteEvent(SchedulerBeforeDeleteEventArg e)
			{
				if ( BeforeDeleteEvent != null )
					BeforeDeleteEvent(this, e) ;
			}
        /// <summary>
        /// Raised on every CreateCategory path; on cancel its CreatedCategory is not assigned and
        /// setCreateSucceed is not called.
        /// </summary>
        public event SchedulerCreateCategoryHandler CreateCategory;

			protected virtual void OnCreateCategory(SchedulerCreateCategoryArg e)
			{
				if ( CreateCategory != null )
					CreateCategory(this, e) ;
			}
			
        /// <summary>
        /// A handler may cancel through CreateCategoryCancel or change CreatedCategory, which
        /// addCategory then inserts.
        /// </summary>
        public event SchedulerBeforeCreateCategoryHandler BeforeCreateCategory;

			protected virtual void OnBeforeCreateCategory(SchedulerBeforeCreateCategoryArg e)
			{
				if ( BeforeCreateCategory != null )
					BeforeCreateCategory(this, e) ;
			}
        /// <summary>
        /// Receives the updated categories on success or the stored originals on cancel, in both
        /// cases as UpdatedCategories.
        /// </summary>
        public event SchedulerUpdateCategoriesHandler UpdateCategories;

			protected virtual void OnUpdateCategories(SchedulerUpdateCategoriesArg e)
			{
				if ( UpdateCategories != null )
					UpdateCategories(this, e) ;
			}
			
        /// <summary>
        /// Sees both UpdatedCategories (requested values) and OriginalCategories (stored values),
        /// index by index, and can cancel the whole batch.
        /// </summary>
        public event SchedulerBeforeUpdateCategoriesHandler BeforeUpdateCategories;

			protected virtual void OnBeforeUpdateCategories(SchedulerBeforeUpdateCategoriesArg e)
			{
				if ( BeforeUpdateCategories != null )
					BeforeUpdateCategories(this, e) ;
			}
        /// <summary>
        /// Raised after every DeleteCategory callback, whatever the outcome.
        /// </summary>
        public event SchedulerDeleteCategoryHandler DeleteCategory;

			protected virtual void OnDeleteCategory(SchedulerDeleteCategoryArg e)
			{
				if ( DeleteCategory != null )
					DeleteCategory(this, e) ;
			}
			
        /// <summary>
        /// DeletedCategory is the stored category read by id; setting DeleteCategoryCancel keeps
        /// it.
        /// </summary>
        public event SchedulerBeforeDeleteCategoryHandler BeforeDeleteCategory;

			protected virtual void OnBeforeDeleteCategory(SchedulerBeforeDeleteCategoryArg e)
			{
				if ( BeforeDeleteCategory != null )
					BeforeDeleteCategory(this, e) ;
			}
		#endregion
        #region private variables
        /// <summary>
        /// Written into the HTML comment banner that Render emits before the iframe.
        /// </summary>
        string myVersion = "1.1.0.2";
        /// <summary>
        /// Built by initSqlDataSources and null until that runs; the three fields let later calls
        /// in the same request reuse the commands and typed parameters set there.
        /// </summary>
        internal SqlDataSource EventsDataSource;
        internal SqlDataSource UserSettingsDataSource;
        internal SqlDataSource CategoriesDataSource;
        /// <summary>
        /// Holds the last callback request after bracket-to-angle conversion; the EventsLoad reply
        /// echoes it.
        /// </summary>
        string xmlRequest="";
        UserSettings settings = new UserSettings();
        /// <summary>
        /// Becomes true only on the last line of initSqlDataSources; while it is false, Login and
        /// newUser return false and getEvents and getCategory return null.
        /// </summary>
        internal bool succeedInitDatabase = false;
        /// <summary>
        /// Reply for the current callback; RaiseCallbackEvent creates it fresh and
        /// GetCallbackResult reads it.
        /// </summary>
        StringBuilder xmlResponse;
		#endregion
		#region Default constructor
		/// <summary>
		/// Seeds every ViewState key that the properties read, so each string getter returns an
		/// empty string rather than null before it is set, and the != "" tests in initScript skip
		/// unset handlers.
		/// </summary>
		public Scheduler()
		{
			ViewState["width"] = "640px" ;
			ViewState["height"] = "320px" ;
			ViewState["stylefolder"]="";

            ViewState["ProviderName"]="";
            ViewState["ConnectionString"]="";
            ViewState["UserSettingsTableName"]="";
            ViewState["EventsTableName"]="";
            ViewState["CategoriesTableName"]="";
			// client event
			ViewState["OnClientLoad"]="";
			ViewState["OnClientBeforeCreateEvent"]="";
			ViewState["OnClientCreateEvent"]="";
			ViewState["OnClientBeforeUpdateEvent"]="";
			ViewState["OnClientUpdateEvent"]="";
			ViewState["OnClientBeforeDeleteEvent"]="";
			ViewState["OnClientDeleteEvent"]="";
			ViewState["OnClientChangeView"]="";
			ViewState["OnClientMessage"]="";
		    // Stored as an integer default under the same key that Login later overwrites with the
		    // logged-in user id.
		    ViewState["SchedulerUserID"]=2000;

            ViewState["OnClientBeforeCreateCategory"]="";
            ViewState["OnClientCreateCategory"]="";
            ViewState["OnClientBeforeUpdateCategories"]="";
            ViewState["OnClientUpdateCategories"]="";
            ViewState["OnClientBeforeDeleteCategory"]="";
            ViewState["OnClientDeleteCategory"]="";

		}
		#endregion

        #region public properties

        #region appearance
        /// <summary>
        /// Kept in ViewState so it survives postbacks; Render writes it into the iframe's inline
        /// style.
        /// </summary>
        [
            Description("Gets or sets width of Scheduler"),
            Category("Size")
            ]
            public virtual string Width
        {
		    get { return (string) ViewState["width"];  }  
            set {
                // Bare numbers get a pixel unit: "640" becomes "640px", while "50%" or "640px" is
                // stored as given. Any value containing neither "px" nor "%" also gets "px"
                // appended.
                if (value.IndexOf("px") >= 0 || value.IndexOf("%") >= 0)
                    ViewState["width"] = value;
                else
                    ViewState["width"] = value + "px";
            }
        }
        
        [
            Description("Gets or sets height of Scheduler"),
            Category("Size")
            ]
            public virtual string Height
        {
            get { return (string) ViewState["height"];  }  
            set {
                // Same rule as Width: a value without "px" or "%" gets "px" appended, so "320" is
                // stored as "320px".
                if (value.IndexOf("px") >= 0  || value.IndexOf("%") >= 0)
                    ViewState["height"] = value;
                else
                    ViewState["height"] = value+"px";
            }
        }
        /// <summary>
        /// The stored value is already resolved, and initScript passes it unchanged to the client
        /// Scheduler constructor.
        /// </summary>
        [
            Category("Displays"),
                Description("Gets or sets Folder that contain style for Scheduler.")
                ]
                public virtual string StyleFolder
        {
            get
            {
                return (string) ViewState["stylefolder"];  
            }

            set
            {
                // Backslashes become slashes before ResolveUrl, so a value like ~\styles\blue is
                // resolved as ~/styles/blue against the application root.
                string sFolder=value.Replace("\\", "/");
                sFolder = ResolveUrl(sFolder);
				ViewState["stylefolder"] = sFolder;
            }
        }
    #endregion

    #region Datasource properties

		/// <summary>
		/// These connection and table values are copied into every SqlDataSource by
		/// initSqlDataSources and by the ad hoc queries, so they must be set before Login or
		/// newUser is called.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets UserSettingsDataSourceID.")] 
		public virtual string ProviderName
		{
			get
			{
				return (string)ViewState["ProviderName"]; 
			} 
			set
			{
				ViewState["ProviderName"]=value as object ; 
			}
		}
		[
		Category("Data"),
		Description("Gets or sets UserSettingsDataSourceID.")
		] 
		public virtual string ConnectionString
		{
			get
			{
				return (string)ViewState["ConnectionString"]; 
			} 
			set
			{
				ViewState["ConnectionString"]=value as object ; 
			}
		}
		/// <summary>
		/// Used as the table name in the settings commands and in newUser's max(UserID) query.
		/// </summary>
		[
		Description("Gets or sets UserSettingsDataSourceID."),
		Category("Data")
		] 
		public virtual string UserSettingsTableName
		{
			get
			{
				return (string)ViewState["UserSettingsTableName"]; 
			} 
			set
			{
				ViewState["UserSettingsTableName"]=value as object ; 
			}
		}
		/// <summary>
		/// Formatted into the event commands and into the ad hoc queries of addEvent and getEvent.
		/// </summary>
		[
		Category("Data"),
		Description("Gets or sets EventsTableName.")
		] 
		public virtual string EventsTableName
		{
			get
			{
				return (string)ViewState["EventsTableName"]; 
			} 
			set
			{
				ViewState["EventsTableName"]=value as object ; 
			}
		}
		/// <summary>
		/// Formatted into the category commands and into getCategories and addCategory.
		/// </summary>
		[
		Description("Gets or sets CategoriesTableName."),
		Category("Data")
		] 
		public virtual string CategoriesTableName
		{
			get
			{
				return (string)ViewState["CategoriesTableName"]; 
			} 
			set
			{
				ViewState["CategoriesTableName"]=value as object ; 
			}
		}
		#endregion // Datasource properties

		#region client event
		/// <summary>
		/// Each OnClient... value is written unquoted as the second argument of registerEvent in
		/// initScript, so it must be a JavaScript function name or expression; an empty string
		/// leaves that client event unregistered.
		/// </summary>
		[
		Description("Gets or sets name of handle function for OnClientLoad."),
		Category("ClientEvent")
		] 
		public virtual string OnClientLoad
		{
			get
			{
				return (string)ViewState["OnClientLoad"]; 
			} 
			set
			{
				ViewState["OnClientLoad"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientBeforeCreateEvent."),
		Category("ClientEvent")
		] 
		public virtual string OnClientBeforeCreateEvent
		{
			get
			{
				return (string)ViewState["OnClientBeforeCreateEvent"]; 
			} 
			set
			{
				ViewState["OnClientBeforeCreateEvent"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientCreateEvent."),
		Category("ClientEvent")
		] 
		public virtual string OnClientCreateEvent
		{
			get
			{
				return (string)ViewState["OnClientCreateEvent"]; 
			} 
			set
			{
				ViewState["OnClientCreateEvent"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientBeforeUpdateEvent."),
		Category("ClientEvent")
		] 
		public virtual string OnClientBeforeUpdateEvent
		{
			get
			{
				return (string)ViewState["OnClientBeforeUpdateEvent"]; 
			} 
			set
			{
				ViewState["OnClientBeforeUpdateEvent"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientUpdateEvent."),
		Category("ClientEvent")
		] 
		public virtual string OnClientUpdateEvent
		{
			get
			{
				return (string)ViewState["OnClientUpdateEvent"]; 
			} 
			set
			{
				ViewState["OnClientUpdateEvent"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientBeforeDeleteEvent."),
		Category("ClientEvent")
		] 
		public virtual string OnClientBeforeDeleteEvent
		{
			get
			{
				return (string)ViewState["OnClientBeforeDeleteEvent"]; 
			} 
			set
			{
				ViewState["OnClientBeforeDeleteEvent"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientDeleteEvent."),
		Category("ClientEvent")
		] 
		public virtual string OnClientDeleteEvent
		{
			get
			{
				return (string)ViewState["OnClientDeleteEvent"]; 
			} 
			set
			{
				ViewState["OnClientDeleteEvent"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientChangeView."),
		Category("ClientEvent")
		] 
		public virtual string OnClientChangeView
		{
			get
			{
				return (string)ViewState["OnClientChangeView"]; 
			} 
			set
			{
				ViewState["OnClientChangeView"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientMessage."),
		Category("ClientEvent")
		] 
		public virtual string OnClientMessage
		{
			get
			{
				return (string)ViewState["OnClientMessage"]; 
			} 
			set
			{
				ViewState["OnClientMessage"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientBeforeCreateCategory."),
		Category("ClientEvent")
		] 
		public virtual string OnClientBeforeCreateCategory
		{
			get
			{
				return (string)ViewState["OnClientBeforeCreateCategory"]; 
			} 
			set
			{
				ViewState["OnClientBeforeCreateCategory"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientCreateCategory."),
		Category("ClientEvent")
		] 
		public virtual string OnClientCreateCategory
		{
			get
			{
				return (string)ViewState["OnClientCreateCategory"]; 
			} 
			set
			{
				ViewState["OnClientCreateCategory"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientBeforeUpdateCategories."),
		Category("ClientEvent")
		] 
		public virtual string OnClientBeforeUpdateCategories
		{
			get
			{
				return (string)ViewState["OnClientBeforeUpdateCategories"]; 
			} 
			set
			{
				ViewState["OnClientBeforeUpdateCategories"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientUpdateCategories."),
		Category("ClientEvent")
		] 
		public virtual string OnClientUpdateCategories
		{
			get
			{
				return (string)ViewState["OnClientUpdateCategories"]; 
			} 
			set
			{
				ViewState["OnClientUpdateCategories"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientBeforeDeleteCategory."),
		Category("ClientEvent")
		] 
		public virtual string OnClientBeforeDeleteCategory
		{
			get
			{
				return (string)ViewState["OnClientBeforeDeleteCategory"]; 
			} 
			set
			{
				ViewState["OnClientBeforeDeleteCategory"]=value as object ; 
			}
		}
		[
		Description("Gets or sets name of handle function for OnClientDeleteCategory."),
		Category("ClientEvent")
		] 
		public virtual string OnClientDeleteCategory
		{
			get
			{
				return (string)ViewState["OnClientDeleteCategory"]; 
			} 
			set
			{
				ViewState["OnClientDeleteCategory"]=value as object ; 
			}
		}
		#endregion
        #endregion
        #region public methods
        /// <summary>
        /// Rebuilds the data sources, reads the settings row for userid and copies each column into
        /// settings. Returns false when initialisation did not finish or no row exists; settings is
        /// then left unchanged.
        /// </summary>
        public bool Login(int userid)
        {
			initSqlDataSources();
            if(!succeedInitDatabase)
                return false;
            UserSettingsDataSource.SelectParameters["UserID"].DefaultValue = userid.ToString();
            DataView dv = (DataView)UserSettingsDataSource.Select(DataSourceSelectArguments.Empty);
            if (dv.Count > 0)
            {
                settings.Language = (string)dv.Table.Rows[0]["Language"];
                // Timezone, WeekStart, DefaultView and CustomViewDayNumber are unboxed straight to
                // int, so these columns must come back as 32-bit integers or the cast throws.
                settings.Timezone = (int)dv.Table.Rows[0]["Timezone"];
                // ShowWeekend is stored as an integer: 0 becomes false and any non-zero value
                // becomes true.
                settings.ShowWeekend = Convert.ToBoolean((int)dv.Table.Rows[0]["ShowWeekend"]);
                settings.DateFormat = (string)dv.Table.Rows[0]["DateFormat"];
                // Only the exact text "12h" maps to TwelveHours; anything else, including "24h",
                // gives TwentyFourHours.
                settings.TimeFormat = ((string)dv.Table.Rows[0]["TimeFormat"] == "12h" ? TimeFormats.TwelveHours : TimeFormats.TwentyFourHours);
                settings.setWeekStart((int)dv.Table.Rows[0]["WeekStart"]);
                settings.setDefaultView((int)dv.Table.Rows[0]["DefaultView"]);
                settings.CustomViewDayNumber = (int)dv.Table.Rows[0]["CustomViewDayNumber"];
                settings.setBoundStartDate((DateTime)dv.Table.Rows[0]["BoundStartDate"]);
                settings.setBoundEndDate((DateTime)dv.Table.Rows[0]["BoundEndDate"]);
                // Commit is called only after every field has been filled, and it is given this
                // control and userid.
                settings.Commit(this, userid);
                // The id is kept both in the session and in ViewState under SchedulerUserID.
                Page.Session["SchedulerUserID"] = userid;
                ViewState["SchedulerUserID"]=userid;
                return true;
            }
            else
            {
            	return false;
            }
       }
        /// <summary>
        /// Inserts a settings row built from st and commits st with the new row's id. Unlike Login,
        /// it neither touches the settings field nor stores the id in the session or ViewState. It
        /// returns false only when the data sources could not be set up.
        /// </summary>
        public bool newUser(UserSettings st)
        {
			initSqlDataSources();
            if(!succeedInitDatabase)
                return false;
            UserSettingsDataSource.InsertParameters["Language"].DefaultValue = st.Language;
            UserSettingsDataSource.InsertParameters["Timezone"].DefaultValue = st.Timezone.ToString();
            UserSettingsDataSource.InsertParameters["DateFormat"].DefaultValue = st.DateFormat;
            // Writes the same "12h"/"24h" text that Login reads back.
            UserSettingsDataSource.InsertParameters["TimeFormat"].DefaultValue = (st.TimeFormat == TimeFormats.TwelveHours ? "12h" : "24h");
            // true is written as "1" and false as "0", matching Login's integer-to-boolean
            // conversion.
            UserSettingsDataSource.InsertParameters["ShowWeekend"].DefaultValue = Convert.ToInt32(st.ShowWeekend).ToString();
            UserSettingsDataSource.InsertParameters["WeekStart"].DefaultValue = st.getWeekStart().ToString();
            UserSettingsDataSource.InsertParameters["DefaultView"].DefaultValue = st.getDefaultView().ToString();
            UserSettingsDataSource.InsertParameters["CustomViewDayNumber"].DefaultValue = st.CustomViewDayNumber.ToString();
            UserSettingsDataSource.InsertParameters["BoundStartDate"].DefaultValue = st.BoundStartDate.ToString();
            UserSettingsDataSource.InsertParameters["BoundEndDate"].DefaultValue = st.BoundEndDate.ToString();
            UserSettingsDataSource.Insert();
            // The new id is taken as the largest UserID in the table after the insert. If that
            // query returns no row, st is not committed, yet true is still returned.
            SqlDataSource s = new SqlDataSource(
                                                    this.ProviderName, 
                                                    this.ConnectionString,
                                                    String.Format("SELECT max(UserID) FROM {0}",UserSettingsTableName)
                                                );
            DataView dv = (DataView)s.Select(DataSourceSelectArguments.Empty);
            if(dv.Count>0)
                st.Commit(this, (int)(dv.Table.Rows[0][0]));
            return true;
        }
        /// <summary>
        /// Moves BoundStartDate only to a strictly earlier date. With the bound on day 10, a toDate
        /// of day 5 is set and saved and Save's result is returned; day 10 or day 12 returns false
        /// without saving.
        /// </summary>
        public bool expandBoundStartDate(DateTime toDate)
        {
            if(DateTime.Compare(toDate,settings.BoundStartDate) < 0)
            {
                settings.setBoundStartDate(toDate);
                return settings.Save();
            }
            else return false;
        }
        /// <summary>
        /// Mirror of expandBoundStartDate: only a strictly later toDate replaces BoundEndDate and
        /// is saved; an equal or earlier date returns false.
        /// </summary>
        public bool expandBoundEndDate(DateTime toDate)
        {
            if(DateTime.Compare(toDate,settings.BoundEndDate) > 0)
            {
                settings.setBoundEndDate(toDate);
                return settings.Save();
            }
            else return false;
        }
        /// <summary>
        /// Returns null when the data sources were never built. Otherwise it returns an array with
        /// one Event per row that EventsDataSource selects for settings.UserID; no rows give an
        /// empty array.
        /// </summary>
        public Event[] getEvents(DateTime start, DateTime end)
        {
            if(succeedInitDatabase)
            {
                EventsDataSource.SelectParameters["StartPeriod"].DefaultValue = start.ToString();
                EventsDataSource.SelectParameters["EndPeriod"].DefaultValue = end.ToString();
                EventsDataSource.SelectParameters["UserID"].DefaultValue = settings.UserID.ToString();
                DataView dv = (DataView)EventsDataSource.Select(DataSourceSelectArguments.Empty);
                Event[] rets = new Event[dv.Count];
                for (int i = 0; i < dv.Count; i++)
                {
                    // Place and Description are read with "as string", so a database null becomes
                    // null; Subject, the times and CategoryID are cast directly and must be
                    // present.
                    rets[i] = new Event((string)dv.Table.Rows[i]["Subject"],
                                            (DateTime)dv.Table.Rows[i]["StartTime"],
                                                (DateTime)dv.Table.Rows[i]["EndTime"],
                                                    dv.Table.Rows[i]["Place"] as string,
                                                        dv.Table.Rows[i]["Description"] as string,
                                                            (int)dv.Table.Rows[i]["CategoryID"]);
                    // Commit ties each Event to its row ID and the current user before the array
                    // is returned.
                    rets[i].Commit(this, (int)dv.Table.Rows[i]["ID"], settings.UserID);
                }
                return rets;
            }
            else return null;
        }
        public UserSettings getUserSettings()
        {
            return settings;
        }
        /// <summary>
        /// Inserts through EventsDataSource, so initSqlDataSources must already have run in this
        /// request, via Login or newUser. RecurrenceRule and RecurrenceParentID keep the defaults
        /// "" and 0 set there.
        /// </summary>
        public Event addEvent(Event newEvent)
        {
            EventsDataSource.InsertParameters["UserID"].DefaultValue = settings.UserID.ToString();
            EventsDataSource.InsertParameters["Subject"].DefaultValue = newEvent.Subject;
            EventsDataSource.InsertParameters["StartTime"].DefaultValue = newEvent.StartTime.ToString();
            EventsDataSource.InsertParameters["EndTime"].DefaultValue = newEvent.EndTime.ToString();
            EventsDataSource.InsertParameters["Place"].DefaultValue = newEvent.Place;
            EventsDataSource.InsertParameters["Description"].DefaultValue = newEvent.Description;
            EventsDataSource.InsertParameters["CategoryID"].DefaultValue = newEvent.CategoryID.ToString();
            EventsDataSource.Insert();
            // The new row's ID is taken as max(ID) of the events table and committed onto
            // newEvent. The same object is returned, also when that query yields no row.
            SqlDataSource s = new SqlDataSource(
                this.ProviderName,
                this.ConnectionString,
                String.Format("SELECT max(ID) FROM {0}",EventsTableName)
                );
            DataView dv = (DataView)s.Select(DataSourceSelectArguments.Empty);

            if (dv.Count > 0)
            {
                newEvent.Commit(this, (int)(dv.Table.Rows[0][0]), settings.UserID);
            }
            return newEvent;
        }
       /// <summary>
       /// Builds its own SqlDataSource instead of using EventsDataSource, so it works without
       /// initSqlDataSources. Returns null when no row matches both the ID and the current user.
       /// </summary>
       public Event getEvent(int EventID)
        {
            SqlDataSource s = new SqlDataSource(
            this.ProviderName,
            this.ConnectionString,
            String.Format("SELECT * FROM {0} WHERE [ID]=@ID and [UserID]=@UserID",EventsTableName)
            );
            // (1).GetTypeCode() is TypeCode.Int32, so both parameters are typed as integers; their
            // "0" defaults are replaced on the next two lines.
            s.SelectParameters.Add("ID",(1).GetTypeCode(),"0");
            s.SelectParameters.Add("UserID",(1).GetTypeCode(),"0");
            s.SelectParameters["ID"].DefaultValue = EventID.ToString();
            s.SelectParameters["UserID"].DefaultValue = settings.UserID.ToString();
            Event ret = null;
            DataView dv = (DataView)s.Select(DataSourceSelectArguments.Empty);
            if (dv.Count > 0)
            {
                ret = new Event((string)dv.Table.Rows[0]["Subject"],
                                        (DateTime)dv.Table.Rows[0]["StartTime"],
                                            (DateTime)dv.Table.Rows[0]["EndTime"],
                                                dv.Table.Rows[0]["Place"] as string,
                                                    dv.Table.Rows[0]["Description"] as string,
                                                        (int)dv.Table.Rows[0]["CategoryID"]);
                ret.Commit(this, (int)dv.Table.Rows[0]["ID"], settings.UserID);
            }
            return ret;
        }

        /// <summary>
        /// Reads one category by ID for the current user through CategoriesDataSource, whose select
        /// filters on both values. Returns null when the data sources are not built or nothing
        /// matches.
        /// </summary>
        public Category getCategory(int CategoryID)
        {
            if(succeedInitDatabase)
            {
                CategoriesDataSource.SelectParameters["ID"].DefaultValue = CategoryID.ToString();
                CategoriesDataSource.SelectParameters["UserID"].DefaultValue = settings.UserID.ToString();
                DataView dv = (DataView)CategoriesDataSource.Select(DataSourceSelectArguments.Empty);
                Category ret = null;
                if(dv.Count>0)
                {
                    // Name, Show and Theme are cast directly, so Show must come back as a boolean
                    // and Name and Theme as non-null strings.
                    ret = new Category((string)dv.Table.Rows[0]["Name"],
                                            (bool)dv.Table.Rows[0]["Show"],
                                                (string)dv.Table.Rows[0]["Theme"]);
                    ret.Commit(this, (int)dv.Table.Rows[0]["ID"], settings.UserID);
                }
                return ret;
            }
            else return null;
        }
        /// <summary>
        /// Lists every category of the current user through its own data source, without checking
        /// succeedInitDatabase; an empty table gives an empty array.
        /// </summary>
        public Category[]  getCategories()
        {
            SqlDataSource s = new SqlDataSource(
                                                    this.ProviderName,
                                                    this.ConnectionString,
                                                        String.Format("SELECT * FROM {0} WHERE [UserID]=@UserID",CategoriesTableName)
                                                );
            s.SelectParameters.Add("UserID",(1).GetTypeCode(),"0");
            s.SelectParameters["UserID"].DefaultValue = settings.UserID.ToString();
            DataView dv = (DataView)s.Select(DataSourceSelectArguments.Empty);
            Category[] ret = new Category[dv.Count];
            for(int i=0;i<dv.Count;i++)
            {
                ret[i] = new Category((string)dv.Table.Rows[i]["Name"],
                                        (bool)dv.Table.Rows[i]["Show"],
                                            (string)dv.Table.Rows[i]["Theme"]);
                ret[i].Commit(this, (int)dv.Table.Rows[i]["ID"], settings.UserID);
            }
            return ret;
        }

        /// <summary>
        /// Same pattern as addEvent: it inserts through CategoriesDataSource, which must already
        /// exist, then commits the table's largest ID onto newCategory and returns that same
        /// object.
        /// </summary>
        public Category addCategory(Category newCategory)
        {
            CategoriesDataSource.InsertParameters["UserID"].DefaultValue = settings.UserID.ToString();
            CategoriesDataSource.InsertParameters["Name"].DefaultValue = newCategory.Name;
            // bool.ToString gives "True" or "False", which the Boolean-typed Show parameter
            // accepts.
            CategoriesDataSource.InsertParameters["Show"].DefaultValue = newCategory.Show.ToString();
            CategoriesDataSource.InsertParameters["Theme"].DefaultValue = newCategory.Theme;
            CategoriesDataSource.Insert();
            SqlDataSource s = new SqlDataSource(
                                                this.ProviderName, 
                                                this.ConnectionString,
                                                    String.Format("SELECT max(ID) FROM {0}",CategoriesTableName)
                                                );
            DataView dv = (DataView)s.Select(DataSourceSelectArguments.Empty);

            if (dv.Count > 0)
            {
                newCategory.Commit(this, (int)(dv.Table.Rows[0][0]), settings.UserID);
            }
            return newCategory;
        }
        #endregion

        #region private methods

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

		/// <summary>
		/// Writes the two embedded script files, a version banner, an iframe sized by Width and
		/// Height, a hidden input named by UniqueID and the init script. Inside a server form, the
		/// script blocks are registered as startup scripts through the helper; outside a form, or
		/// when CheckAjaxPageInheritance returns true, they are written inline.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
        {
            string id=this.ID;	
            bool inForm=true;
			myScriptManager = new ScriptManagerHelper(this);
            try
			{
				// VerifyRenderingInServerForm throws when the control is not inside a runat=server
				// form; the exception only serves to set inForm to false.
				Page.VerifyRenderingInServerForm(this);
			}
			catch{inForm=false;}

            // register scripts
            StringBuilder scriptsSB = new StringBuilder();
            string scriptUrl;
            // Both scripts are web resources embedded in this assembly, and common.js is appended
            // ahead of scheduler.js.
            scriptUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Scheduler.scripts.common.js");
            scriptsSB.Append("<script type=\"text/javascript\" src=\"" + scriptUrl + "\"></script>");
            scriptUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Scheduler.scripts.scheduler.js");
            scriptsSB.Append("<script type=\"text/javascript\" src=\"" + scriptUrl + "\"></script>");

            // The shared script block is registered under the fixed key scheduler_scripts, while
            // the init script below is registered under the control's ID.
            if (!inForm || CheckAjaxPageInheritance())
                writer.Write(scriptsSB.ToString());
            else
                myScriptManager.RegisterStartupScript(this, "scheduler_scripts", scriptsSB.ToString(), false);

            // An HTML comment that carries myVersion.
            writer.Write("\n\n<!--   obout Scheduler v." + myVersion + "  http://www.obout.com   -->\n\n");
            
            // The iframe's id is the control's ID, the same value that initScript passes to the
            // client Scheduler constructor.
            writer.Write("<iframe id='{0}' frameborder='0' scrolling='no' style='width:{1};height:{2};'></iframe>",
                ID,
                Width,
                Height
                );
            // Named by UniqueID, the key ASP.NET uses to match posted form values to this
            // IPostBackDataHandler.
            writer.Write("<input type='hidden' name='{0}'/>", UniqueID);
            if (!inForm || CheckAjaxPageInheritance())
                writer.Write(initScript());
            else
                myScriptManager.RegisterStartupScript(this, id, initScript(), false);

        }
        /// <summary>
        /// For an ID of sched1, it emits these functions: sched1CallServer starts a client callback
        /// to this control, sched1GetServerData hands the reply to
        /// SchedulerManager.findScheduler('sched1').OnDataArrived, and initsched1 assigns a new
        /// client Scheduler to the global sched1 and registers handlers on it. window.onload is
        /// then replaced by a function that first calls the previous handler, saved in
        /// oldsched1load, and then calls initsched1.
        /// </summary>
        string initScript()
        {
            StringBuilder script = new StringBuilder();
            script.Append("<script type='text/javascript' >");
            script.AppendFormat(
                                    "function {0}CallServer(data,context)",
                                        ID
                                );
            script.Append("{");
            // GetCallbackEventReference yields script that sends data to RaiseCallbackEvent on the
            // server and passes the reply and context to {ID}GetServerData. "null" means no client
            // error callback, and false is passed for useAsync.
            script.Append(
                            Page.ClientScript.GetCallbackEventReference(
                                                                            this,
                                                                            "data",
                                                                            ID+"GetServerData",
                                                                            "context",
                                                                            "null",
                                                                            false
                                                                        )
                        );
            script.Append("}");
            script.AppendFormat(
                                "function {0}GetServerData(data,context)",
                                    ID
                                );
            script.Append("{");
            script.AppendFormat(
                                "SchedulerManager.findScheduler('{0}').OnDataArrived(data,context);",
                                    ID
                                );
            script.Append("}");

            script.AppendFormat("var {0};",ID);
            script.AppendFormat(
                                "function init{0}()",
                                    ID
                                );
            script.Append("{");
            script.AppendFormat(
                                "{0} = new Scheduler(",
                                    ID
                                );
            script.AppendFormat("'{0}'", ID);
            script.Append(",");
            script.AppendFormat("'{0}'", StyleFolder);
            script.Append(",");
            // The server's current time is passed as text in the server culture's DateTime format.
            script.AppendFormat("'{0}'", System.DateTime.Now.ToString());
            script.Append(",");
            script.AppendFormat("{0}CallServer", ID);
            script.Append(");");
            // Each client handler is registered only when its property is non-empty, and always in
            // the fixed order below.
            if (OnClientLoad != "")
                script.AppendFormat("{0}.registerEvent('OnClientLoad',{1});",
                                        ID, OnClientLoad);
            if (OnClientBeforeCreateEvent != "")
                script.AppendFormat("{0}.registerEvent('OnClientBeforeCreateEvent',{1});",
                                        ID, OnClientBeforeCreateEvent);
            if (OnClientCreateEvent != "")
                script.AppendFormat("{0}.registerEvent('OnClientCreateEvent',{1});",
                                        ID, OnClientCreateEvent);
            if (OnClientBeforeUpdateEvent != "")
                script.AppendFormat("{0}.registerEvent('OnClientBeforeUpdateEvent',{1});",
                                        ID, OnClientBeforeUpdateEvent);
            if (OnClientUpdateEvent != "")
                script.AppendFormat("{0}.registerEvent('OnClientUpdateEvent',{1});",
                                        ID, OnClientUpdateEvent);
            if (OnClientBeforeDeleteEvent != "")
                script.AppendFormat("{0}.registerEvent('OnClientBeforeDeleteEvent',{1});",
                                        ID, OnClientBeforeDeleteEvent);
            if (OnClientDeleteEvent != "")
                script.AppendFormat("{0}.registerEvent('OnClientDeleteEvent',{1});",
                                        ID, OnClientDeleteEvent);
            if (OnClientChangeView != "")
                script.AppendFormat("{0}.registerEvent('OnClientChangeView',{1});",
                                        ID, OnClientChangeView);
            if (OnClientMessage != "")
                script.AppendFormat("{0}.registerEvent('OnClientMessage',{1});",
                                        ID, OnClientMessage);
            if (OnClientBeforeCreateCategory != "")
                script.AppendFormat("{0}.registerEvent('OnClientBeforeCreateCategory',{1});",
                                        ID, OnClientBeforeCreateCategory);
            if (OnClientCreateCategory != "")
                script.AppendFormat("{0}.registerEvent('OnClientCreateCategory',{1});",
                                        ID, OnClientCreateCategory);
            if (OnClientBeforeUpdateCategories != "")
                script.AppendFormat("{0}.registerEvent('OnClientBeforeUpdateCategories',{1});",
                                        ID, OnClientBeforeUpdateCategories);
            if (OnClientUpdateCategories != "")
                script.AppendFormat("{0}.registerEvent('OnClientUpdateCategories',{1});",
                                        ID, OnClientUpdateCategories);
            if (OnClientBeforeDeleteCategory != "")
                script.AppendFormat("{0}.registerEvent('OnClientBeforeDeleteCategory',{1});",
                                        ID, OnClientBeforeDeleteCategory);
            if (OnClientDeleteCategory != "")
                script.AppendFormat("{0}.registerEvent('OnClientDeleteCategory',{1});",
                                        ID, OnClientDeleteCategory);
            script.Append("}");

            // old{ID}load is assigned without var, so it becomes a global; the new onload calls it
            // when it is not null, so an existing page handler still runs before the client
            // Scheduler is created.
            script.AppendFormat("old{0}load = window.onload;",ID);
            script.Append("window.onload=function(evt)");
            script.Append("{");
            script.AppendFormat("if (old{0}load!=null) old{0}load();",ID);
            script.AppendFormat("init{0}();",ID);
            script.Append("};");
            script.Append("</script> ");
            return script.ToString();

        }
        /// <summary>
        /// Walks the page's base types, starting one level above the page class, looking for one
        /// whose full name is DrameTec.alriLia. Each step creates an instance of the current type
        /// through its parameterless constructor and reads that object's BaseType; if construction
        /// throws, as it does for an abstract type, the search ends with false. Reaching the top of
        /// the hierarchy also returns false.
        /// </summary>
        private bool CheckAjaxPageInheritance()
        {
            Type pageType = Page.GetType().BaseType; 
            while (pageType != null)
            {
                if (pageType.ToString() == "DrameTec.alriLia")
                {
                     return true;
                }
                try
                {
                    pageType = System.Activator.CreateInstance(pageType).GetType().BaseType;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Creates all three data sources from the current property values, replacing any earlier
        /// ones, and sets succeedInitDatabase only after every command and parameter is in place.
        /// </summary>
        private void initSqlDataSources()
        {
            //EventsDataSource
            EventsDataSource = new SqlDataSource();
            EventsDataSource.ProviderName = ProviderName;
            EventsDataSource.ConnectionString = ConnectionString;
            // Table names are formatted into the SQL text with String.Format, and every @ name in
            // a command must match a parameter added below in the same collection.
            EventsDataSource.SelectCommand = String.Format("SELECT * FROM {0} WHERE [UserID]=@UserID",EventsTableName);
            EventsDataSource.InsertCommand = String.Format("INSERT INTO {0} ([Subject], [StartTime], [EndTime], [Place], [UserID], [RecurrenceRule], [RecurrenceParentID],[Description],[CategoryID] ) VALUES (@Subject, @StartTime, @EndTime , @Place, @UserID, @RecurrenceRule, @RecurrenceParentID, @Description, @CategoryID)",EventsTableName);
            EventsDataSource.UpdateCommand =String.Format("UPDATE {0} SET [Subject] = @Subject, [StartTime] = @StartTime, [EndTime] = @EndTime, [Place] = @Place, [RecurrenceRule] = @RecurrenceRule, [RecurrenceParentID] = @RecurrenceParentID,[Description] = @Description,[CategoryID] = @CategoryID WHERE (ID = @ID) and ([UserID] = @UserID)",EventsTableName);
            EventsDataSource.DeleteCommand = String.Format("DELETE FROM {0} WHERE ([ID] = @ID) and ( [UserID] = @UserID)",EventsTableName);

            // Type codes come from sample values: (1) gives Int32, "" gives String, a DateTime
            // gives DateTime and false gives Boolean. The third argument is the default value that
            // stays in effect until a caller overwrites DefaultValue.
            EventsDataSource.SelectParameters.Add("UserID",(1).GetTypeCode(),"0");
            EventsDataSource.SelectParameters.Add("StartPeriod",(new DateTime()).GetTypeCode(),"");
            EventsDataSource.SelectParameters.Add("EndPeriod",(new DateTime()).GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("Subject","".GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("StartTime",(new DateTime()).GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("EndTime",(new DateTime()).GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("Place","".GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("UserID",(1).GetTypeCode(),"0");
            EventsDataSource.InsertParameters.Add("RecurrenceRule","".GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("RecurrenceParentID",(1).GetTypeCode(),"0");
            EventsDataSource.InsertParameters.Add("Description","".GetTypeCode(),"");
            EventsDataSource.InsertParameters.Add("CategoryID",(1).GetTypeCode(),"0");
            EventsDataSource.UpdateParameters.Add("Subject","".GetTypeCode(),"");
            EventsDataSource.UpdateParameters.Add("StartTime",(new DateTime()).GetTypeCode(),"");
            EventsDataSource.UpdateParameters.Add("EndTime",(new DateTime()).GetTypeCode(),"");
            EventsDataSource.UpdateParameters.Add("Place","".GetTypeCode(),"");
            EventsDataSource.UpdateParameters.Add("RecurrenceRule","".GetTypeCode(),"");
            EventsDataSource.UpdateParameters.Add("RecurrenceParentID",(1).GetTypeCode(),"0");
            EventsDataSource.UpdateParameters.Add("Description","".GetTypeCode(),"");
            EventsDataSource.UpdateParameters.Add("CategoryID",(1).GetTypeCode(),"0");
            EventsDataSource.UpdateParameters.Add("ID",(1).GetTypeCode(),"0");
            EventsDataSource.UpdateParameters.Add("UserID",(1).GetTypeCode(),"0");
            EventsDataSource.DeleteParameters.Add("ID",(1).GetTypeCode(),"0");
            EventsDataSource.DeleteParameters.Add("UserID",(1).GetTypeCode(),"0");
            //UserSettingsDataSource
            UserSettingsDataSource = new SqlDataSource();
            UserSettingsDataSource.ProviderName = ProviderName;
            UserSettingsDataSource.ConnectionString = ConnectionString;
            UserSettingsDataSource.SelectCommand = String.Format("SELECT [Language], [Timezone], [DateFormat], [ShowWeekend],[WeekStart] ,[TimeFormat], [DefaultView], [CustomViewDayNumber],[BoundStartDate],[BoundEndDate] FROM {0} WHERE [UserID]=@UserID",UserSettingsTableName);
            UserSettingsDataSource.InsertCommand = String.Format("INSERT INTO {0} ([Language], [Timezone], [DateFormat], [ShowWeekend],[WeekStart] ,[TimeFormat], [DefaultView], [CustomViewDayNumber], [BoundStartDate], [BoundEndDate]) VALUES (@Language, @Timezone, @DateFormat, @ShowWeekend, @WeekStart, @TimeFormat, @DefaultView, @CustomViewDayNumber, @BoundStartDate, @BoundEndDate)",UserSettingsTableName);
            UserSettingsDataSource.UpdateCommand = String.Format("UPDATE {0} SET [Language] = @Language, [Timezone] = @Timezone, [DateFormat] = @DateFormat, [TimeFormat] = @TimeFormat,[ShowWeekend] = @ShowWeekend,[WeekStart] = @WeekStart, [DefaultView] = @DefaultView, [CustomViewDayNumber] = @CustomViewDayNumber,[BoundStartDate] = @BoundStartDate, [BoundEndDate] = @BoundEndDate WHERE (UserID = @UserID)",UserSettingsTableName);
            UserSettingsDataSource.DeleteCommand = String.Format("DELETE FROM {0} WHERE [UserID] = @UserID",UserSettingsTableName);
           
            UserSettingsDataSource.SelectParameters.Add("UserID",(1).GetTypeCode(),"0");
            UserSettingsDataSource.InsertParameters.Add("Language","".GetTypeCode(),"");
            UserSettingsDataSource.InsertParameters.Add("Timezone",(1).GetTypeCode(),"0");
            UserSettingsDataSource.InsertParameters.Add("DateFormat","".GetTypeCode(),"");
            UserSettingsDataSource.InsertParameters.Add("ShowWeekend",(1).GetTypeCode(),"0");
            UserSettingsDataSource.InsertParameters.Add("WeekStart",(1).GetTypeCode(),"0");
            UserSettingsDataSource.InsertParameters.Add("TimeFormat","".GetTypeCode(),"");
            UserSettingsDataSource.InsertParameters.Add("DefaultView",(1).GetTypeCode(),"0");
            UserSettingsDataSource.InsertParameters.Add("CustomViewDayNumber",(1).GetTypeCode(),"0");
            // These DateTime defaults are the moment initSqlDataSources ran, in text form; they
            // stay in effect when a caller sets no bound date.
            UserSettingsDataSource.InsertParameters.Add("BoundStartDate",(new DateTime(1)).GetTypeCode(),DateTime.Now.ToString());
            UserSettingsDataSource.InsertParameters.Add("BoundEndDate",(new DateTime(1)).GetTypeCode(),DateTime.Now.ToString());
            UserSettingsDataSource.UpdateParameters.Add("Language","".GetTypeCode(),"");
            UserSettingsDataSource.UpdateParameters.Add("Timezone",(1).GetTypeCode(),"0");
            UserSettingsDataSource.UpdateParameters.Add("DateFormat","".GetTypeCode(),"");
            UserSettingsDataSource.UpdateParameters.Add("TimeFormat","".GetTypeCode(),"");
            UserSettingsDataSource.UpdateParameters.Add("ShowWeekend",(1).GetTypeCode(),"0");
            UserSettingsDataSource.UpdateParameters.Add("WeekStart",(1).GetTypeCode(),"0");
            UserSettingsDataSource.UpdateParameters.Add("DefaultView",(1).GetTypeCode(),"0");
            UserSettingsDataSource.UpdateParameters.Add("CustomViewDayNumber",(1).GetTypeCode(),"0");
            UserSettingsDataSource.UpdateParameters.Add("BoundStartDate",(new DateTime(1)).GetTypeCode(),DateTime.Now.ToString());
            UserSettingsDataSource.UpdateParameters.Add("BoundEndDate",(new DateTime(1)).GetTypeCode(),DateTime.Now.ToString());
            UserSettingsDataSource.UpdateParameters.Add("UserID",(1).GetTypeCode(),"0");
            UserSettingsDataSource.DeleteParameters.Add("UserID",(1).GetTypeCode(),"0");
            
            //CategoriesDataSource
            CategoriesDataSource = new SqlDataSource();
            CategoriesDataSource.ProviderName = ProviderName;
            CategoriesDataSource.ConnectionString = ConnectionString;
            // Selecting a category needs both UserID and ID, while the delete command filters on
            // ID alone.
            CategoriesDataSource.SelectCommand = String.Format("SELECT [ID], [Name], [Show], [Theme] FROM {0} WHERE ([UserID]=@UserID) and ([ID] = @ID)",CategoriesTableName);
            CategoriesDataSource.InsertCommand = String.Format("INSERT INTO {0} ([Name], [UserID], [Show], [Theme]) VALUES (@Name, @UserID, @Show, @Theme)",CategoriesTableName);
            CategoriesDataSource.UpdateCommand = String.Format("UPDATE {0} SET [Name] = @Name, [Show] = @Show, [Theme] = @Theme WHERE ([UserID] = @UserID) and ([ID] = @ID)",CategoriesTableName);
            CategoriesDataSource.DeleteCommand = String.Format("DELETE FROM {0} WHERE [ID] = @ID",CategoriesTableName);
            
            CategoriesDataSource.SelectParameters.Add("UserID",(1).GetTypeCode(),"0");
            CategoriesDataSource.SelectParameters.Add("ID",(1).GetTypeCode(),"0");
            CategoriesDataSource.InsertParameters.Add("Name","".GetTypeCode(),"");
            CategoriesDataSource.InsertParameters.Add("UserID",(1).GetTypeCode(),"0");
            CategoriesDataSource.InsertParameters.Add("Show",(false).GetTypeCode(),"false");
            CategoriesDataSource.InsertParameters.Add("Theme","".GetTypeCode(),"");
            CategoriesDataSource.UpdateParameters.Add("Name","".GetTypeCode(),"");
            CategoriesDataSource.UpdateParameters.Add("Show",(false).GetTypeCode(),"false");
            CategoriesDataSource.UpdateParameters.Add("Theme","".GetTypeCode(),"");
            CategoriesDataSource.UpdateParameters.Add("UserID",(1).GetTypeCode(),"0");
            CategoriesDataSource.UpdateParameters.Add("ID",(1).GetTypeCode(),"0");
            CategoriesDataSource.DeleteParameters.Add("ID",(1).GetTypeCode(),"0");

            succeedInitDatabase = true;
        }
		#endregion
        #region ScriptManager Properties

        #endregion
        #region IPostBackDataHandler Members
        /// <summary>
        /// No posted value is handled, so there is nothing to raise here.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }

        /// <summary>
        /// Returning false tells ASP.NET that no posted data changed, so RaisePostDataChangedEvent
        /// is not called for this control.
        /// </summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            return false;
        }
        #endregion
        #region ICallbackEventHandler members
        // called from CallServer (client-side)
        public void RaiseCallbackEvent(string eventArgument)
        {
            // Requests arrive with square brackets in place of angle brackets: [request rid='4'
            // type='DeleteEvent'][event id='7'/][/request] becomes <request rid='4'
            // type='DeleteEvent'><event id='7'/></request>. Any [ or ] inside an attribute value
            // is converted as well.
            xmlRequest=eventArgument.Replace("[", "<").Replace("]", ">");
            xmlResponse = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs or external entities named in the request are not fetched
            // while parsing.
            doc.XmlResolver = null;
            doc.LoadXml(xmlRequest);
            // doc.FirstChild must be the root element and must carry both rid and type; every
            // result tag below repeats the rid.
            string requestID=doc.FirstChild.Attributes["rid"].Value;


            // Every case opens its own <result rid=... type=...> tag, and the shared </result>
            // after the switch closes it. A type matching no case leaves a reply of just
            // </result>.
            switch(doc.FirstChild.Attributes["type"].Value)
            {
                case "EventsLoad" :
                    // The converted request XML is appended right after the opening result tag,
                    // ahead of the event elements.
                    xmlResponse.AppendFormat("<result rid='{0}' type='EventsLoad'>"+xmlRequest,requestID);
                    // start and end are parsed with Convert.ToDateTime, which uses the server's
                    // current culture.
                    DateTime start = Convert.ToDateTime(doc.FirstChild.Attributes["start"].Value);
                    DateTime end = Convert.ToDateTime(doc.FirstChild.Attributes["end"].Value);
                    Event[] events = getEvents(start, end);

                    //return list of Events to handle here

                    for (int i = 0; i < events.Length; i++)
                    {
                        // This reply sends only the id, Subject, the times and Place; the Init
                        // reply also sends Description and CategoryID.
                        xmlResponse.AppendFormat("<event id='{0}' Subject='{1}' StartTime='{2}' EndTime='{3}' Place='{4}'></event>",
                            events[i].ID,
                            events[i].Subject,
                            events[i].StartTime.ToString(),
                            events[i].EndTime.ToString(),
                            events[i].Place
                            );
                    }
                    break;
                // Sends the user's settings first, then the events in the requested range, then
                // all of the user's categories, in one reply.
                case "Init":
                    xmlResponse.AppendFormat("<result rid='{0}' type='Init'>",requestID);
                    xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "Language",
                        settings.Language
                        );
                    xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "Timezone",
                        settings.Timezone
                        );
                     xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "DateFormat",
                        settings.DateFormat
                        );
                     xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "TimeFormat",
                        settings.TimeFormat
                        );
                     xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "ShowWeekend",
                        settings.getShowWeekend()
                        );
                     xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "WeekStart",
                        settings.getWeekStart()
                        );
                     xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "DefaultView",
                        settings.getDefaultView()
                        );
                     xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                        "CustomViewDayNumber",
                        settings.CustomViewDayNumber
                        );

                    // Init expects the same start and end attributes as EventsLoad on its root
                    // element.
                    start = Convert.ToDateTime(doc.FirstChild.Attributes["start"].Value);
                    end = Convert.ToDateTime(doc.FirstChild.Attributes["end"].Value);
                    events = getEvents(start, end);

                    //return list of Events to handle here

                    for (int i = 0; i < events.Length; i++)
                    {
                        xmlResponse.AppendFormat("<event id='{0}' Subject='{1}' StartTime='{2}' EndTime='{3}' Place='{4}' Description='{5}' CategoryID='{6}'></event>",
                            events[i].ID,
                            events[i].Subject,
                            events[i].StartTime.ToString(),
                            events[i].EndTime.ToString(),
                            events[i].Place,
                            events[i].Description,
                            events[i].CategoryID
                            );
                    }

                    // getCategories builds its own data source, so this part does not depend on
                    // succeedInitDatabase.
                    Category[] categories = this.getCategories();
			        // Begin - Categories -
			        for (int i = 0; i < categories.Length; i++)
                    {
                        xmlResponse.AppendFormat("<category id='{0}' Name='{1}' Show='{2}' Theme='{3}'></category>",
                            categories[i].ID,
                            categories[i].Name,
                            categories[i].Show,
                            categories[i].Theme
                        );
                    }
				    // End - Categories -
				    break;
				// The first child of the root carries Name, Show and Theme; Convert.ToBoolean
				// needs Show to read true or false, in any letter case.
				case "CreateCategory":
				    xmlResponse.AppendFormat("<result rid='{0}' type='CreateCategory'>",requestID);
				    XmlNode newCategoryNode = doc.FirstChild.FirstChild;
				    SchedulerCreateCategoryArg arg1 = new SchedulerCreateCategoryArg();
				    SchedulerBeforeCreateCategoryArg beforeArg1 = new SchedulerBeforeCreateCategoryArg();
				    beforeArg1.CreatedCategory = new Category(
				        newCategoryNode.Attributes["Name"].Value,
				        Convert.ToBoolean(newCategoryNode.Attributes["Show"].Value),
				        newCategoryNode.Attributes["Theme"].Value
				    );
				    // The before-handler runs before anything is written and may cancel, or
				    // replace CreatedCategory, since addCategory inserts whatever
				    // beforeArg1.CreatedCategory holds afterwards.
				    OnBeforeCreateCategory(beforeArg1);
				    if (!beforeArg1.CreateCategoryCancel)
				    {
				        arg1.CreatedCategory = addCategory(beforeArg1.CreatedCategory);
				        if (arg1.CreatedCategory != null)
				        {
				            // Begin - Create Category -
				            xmlResponse.AppendFormat("<category id='{0}' Name='{1}' Show='{2}' Theme='{3}'></category>",
				                arg1.CreatedCategory.ID,
				                arg1.CreatedCategory.Name,
				                arg1.CreatedCategory.Show,
				                arg1.CreatedCategory.Theme
				            );
				            // End - Create Category -
				            arg1.setCreateSucceed(true);
				        }
				        else
				        {
				            // Failure sends an error message and no category element.
				            xmlResponse.AppendFormat("<message type='error' content='Unable to create your category.' />");
				            arg1.setCreateSucceed(false);
				        }
				    }
				    else
				    {
				        xmlResponse.AppendFormat("<message type='info' action='CreateCategory' content='Create Category is canceled'/>");
				    }
				    OnCreateCategory(arg1);
				    break;
				// Loads the stored category by the id attribute and lets the before-handler
				// cancel, then deletes it. Every path returns a category element with the id;
				// failure and cancel put a message ahead of it.
				case "DeleteCategory":
				    xmlResponse.AppendFormat("<result rid='{0}' type='DeleteCategory'>",requestID);
				    XmlNode deleteCategoryNode = doc.FirstChild.FirstChild;
				    SchedulerDeleteCategoryArg arg2 = new SchedulerDeleteCategoryArg();
				    SchedulerBeforeDeleteCategoryArg beforeArg2 = new SchedulerBeforeDeleteCategoryArg();
				    // getCategory reads through CategoriesDataSource, so the data sources must
				    // already exist in this request.
				    beforeArg2.DeletedCategory = getCategory(Convert.ToInt32(deleteCategoryNode.Attributes["id"].Value));
				    arg2.DeletedCategory = new Category(
				         beforeArg2.DeletedCategory.Name,
				         beforeArg2.DeletedCategory.Show,
				         beforeArg2.DeletedCategory.Theme
				    );
                    arg2.DeletedCategory.Commit(this, arg2.DeletedCategory.ID, arg2.DeletedCategory.UserID);
				    OnBeforeDeleteCategory(beforeArg2);
				    if (!beforeArg2.DeleteCategoryCancel)
				    {
				        if (beforeArg2.DeletedCategory.Delete())
				        {
				            // Begin - Delete Category -
				            xmlResponse.AppendFormat("<category id='{0}' ></category>",
				                beforeArg2.DeletedCategory.ID
				            );
				            // End - Delete Category -
				                arg2.setDeleteSucceed(true);
				        }
				        else
				        {
				            xmlResponse.AppendFormat("<message type='error' content='Unable to delete this category'/>");
				            xmlResponse.AppendFormat("<category id='{0}' ></category>",
				                beforeArg2.DeletedCategory.ID
				            );
				            arg2.setDeleteSucceed(false);
				        }
				    }
				    else
				    {
				        xmlResponse.AppendFormat("<message type='info' content='Category delete cancel'/>");
				        xmlResponse.AppendFormat("<category id='{0}' ></category>",
				            beforeArg2.DeletedCategory.ID
				        );
				        arg2.setDeleteSucceed(false);
				    }
				    OnDeleteCategory(arg2);
				    break;
				// Each child of the root is one category with id, Name, Show and Theme.
				// UpdatedCategories holds the requested values committed to that id and the
				// current user, and OriginalCategories holds the stored versions read through
				// getCategory at the same index.
				case "UpdateCategories":
				    xmlResponse.AppendFormat("<result rid='{0}' type='UpdateCategories'>",requestID);
				    XmlNode updateCategoriesNode = (XmlNode)doc.FirstChild;
				    SchedulerUpdateCategoriesArg arg3 = new SchedulerUpdateCategoriesArg();
				    SchedulerBeforeUpdateCategoriesArg beforeArg3 = new SchedulerBeforeUpdateCategoriesArg();
				    beforeArg3.UpdatedCategories = new Category[updateCategoriesNode.ChildNodes.Count];
				    beforeArg3.OriginalCategories = new Category[updateCategoriesNode.ChildNodes.Count];
				    for (int i = 0; i < updateCategoriesNode.ChildNodes.Count; i++)
				    {
				       XmlNode updateCategoryNode = updateCategoriesNode.ChildNodes[i];
				       beforeArg3.UpdatedCategories[i] = new Category(
				            updateCategoryNode.Attributes["Name"].Value,
				            Convert.ToBoolean(updateCategoryNode.Attributes["Show"].Value),
				            updateCategoryNode.Attributes["Theme"].Value
				       );
				       beforeArg3.UpdatedCategories[i].Commit(this, Convert.ToInt32(updateCategoryNode.Attributes["id"].Value), settings.UserID);
				       beforeArg3.OriginalCategories[i] = getCategory(Convert.ToInt32(updateCategoryNode.Attributes["id"].Value));
				    }
				    OnBeforeUpdateCategories(beforeArg3);
				    if (!beforeArg3.UpdateCategoriesCancel)
				    {
				        // Only categories whose Save returns true are echoed. The batch is still
				        // marked as succeeded, and the after-event receives the updated array.
				        for (int i = 0; i < beforeArg3.UpdatedCategories.Length; i++)
				            if (beforeArg3.UpdatedCategories[i].Save())
				                 xmlResponse.AppendFormat("<category id='{0}' Name='{1}' Show='{2}' Theme='{3}'></category>",
				                    beforeArg3.UpdatedCategories[i].ID,
				                    beforeArg3.UpdatedCategories[i].Name,
				                    beforeArg3.UpdatedCategories[i].Show,
				                    beforeArg3.UpdatedCategories[i].Theme
				                 );
				            // End - Update Categories -
				        arg3.setUpdateSucceed(true);
				            // Begin - For Revert Window On Browser -
				        arg3.UpdatedCategories = beforeArg3.UpdatedCategories;
				            // End - For Revert Window On Browser -
				    }
				    else
				    {
				        xmlResponse.AppendFormat("<message type='info' action='CategoryUpdate' content='Updating Category is canceled.'/>");
				          // On cancel, the stored originals are sent back and also handed to the
				          // after-event as its UpdatedCategories.
				          for (int i = 0; i < beforeArg3.OriginalCategories.Length; i++)
				              xmlResponse.AppendFormat("<category id='{0}' Name='{1}' Show='{2}' Theme='{3}'></category>",
				                  beforeArg3.OriginalCategories[i].ID,
				                  beforeArg3.OriginalCategories[i].Name,
				                  beforeArg3.OriginalCategories[i].Show,
				                  beforeArg3.OriginalCategories[i].Theme
				              );
				        
				        arg3.setUpdateSucceed(false);
				        arg3.UpdatedCategories = beforeArg3.OriginalCategories;
				    }
				    OnUpdateCategories(arg3);
				    break;
				// OriginalEvent is the stored row. UpdatedEvent is built from the request
				// attributes and committed to the same id and the current user before Save is
				// called on it.
				case "UpdateEvent":
				    xmlResponse.AppendFormat("<result rid='{0}' type='UpdateEvent'>",requestID);
				    XmlNode updateNode = doc.FirstChild.FirstChild;
				    SchedulerUpdateEventArg arg4 = new SchedulerUpdateEventArg();
				    SchedulerBeforeUpdateEventArg beforeArg4 = new SchedulerBeforeUpdateEventArg();
				    beforeArg4.OriginalEvent = getEvent(Convert.ToInt32(updateNode.Attributes["id"].Value));
				    beforeArg4.UpdatedEvent = new Event(updateNode.Attributes["Subject"].Value,
				                                                    Convert.ToDateTime(updateNode.Attributes["StartTime"].Value),
				                                                    Convert.ToDateTime(updateNode.Attributes["EndTime"].Value),
				                                                    updateNode.Attributes["Place"].Value,
				                                                    updateNode.Attributes["Description"].Value,
				                                                    Convert.ToInt32(updateNode.Attributes["CategoryID"].Value));
				    beforeArg4.UpdatedEvent.Commit(this,
				                                    Convert.ToInt32(updateNode.Attributes["id"].Value),
				                                    settings.UserID
				                                );
				    OnBeforeUpdateEvent(beforeArg4);
				    if (!beforeArg4.UpdateEventCancel)
				    {
				        // Only a save that returns true sends the requested values back.
				        if (beforeArg4.UpdatedEvent.Save())
				        {
						    // Begin - Update Event -
						    xmlResponse.AppendFormat("<event id='{0}' Subject='{1}' StartTime='{2}' EndTime='{3}' Place='{4}' Description='{5}' CategoryID='{6}'></event>",
							    beforeArg4.UpdatedEvent.ID,
							    beforeArg4.UpdatedEvent.Subject,
							    beforeArg4.UpdatedEvent.StartTime,
							    beforeArg4.UpdatedEvent.EndTime,
							    beforeArg4.UpdatedEvent.Place,
							    beforeArg4.UpdatedEvent.Description,
							    beforeArg4.UpdatedEvent.CategoryID
						    );
						    // End - Update Event -
						    arg4.setUpdateSucceed(true);
				        }
				        else
				        {
				            // After a failed save, the event is reread with getEvent and sent back
				            // with an error message, so the reply carries the stored values.
				            Event e =getEvent(
					            Convert.ToInt32(updateNode.Attributes["id"].Value)
				            );
                            xmlResponse.AppendFormat("<message type='error' action='none' content='Unable to update your event' />");
						    xmlResponse.AppendFormat("<event id='{0}' Subject='{1}' StartTime='{2}' EndTime='{3}' Place='{4}' Description='{5}' CategoryID='{6}'></event>",
							    e.ID,
							    e.Subject,
							    e.StartTime,
							    e.EndTime,
							    e.Place,
							    e.Description,
							    e.CategoryID
						    );
						    arg4.setUpdateSucceed(false);
				        }
				    }
				    else
				    {
				        // On cancel, the stored event is reread and returned in the same way, with
				        // an info message in place of the error.
				        Event e =getEvent(
				        	Convert.ToInt32(updateNode.Attributes["id"].Value)
				        );
				        xmlResponse.AppendFormat("<message type='info' action='UpdateEventCancel' content='Update Event is canceled'/>");
						    xmlResponse.AppendFormat("<event id='{0}' Subject='{1}' StartTime='{2}' EndTime='{3}' Place='{4}' Description='{5}' CategoryID='{6}'></event>",
							    e.ID,
							    e.Subject,
							    e.StartTime,
							    e.EndTime,
							    e.Place,
							    e.Description,
							    e.CategoryID
						    );
						    arg4.setUpdateSucceed(false);
				    }
                    // Whatever the outcome, the after-event gets the event as it now stands in the
                    // database, not the requested values.
                    arg4.UpdatedEvent = getEvent(
                        Convert.ToInt32(updateNode.Attributes["id"].Value)
                    );
				    OnUpdateEvent(arg4);
				    break;
				// Reuses the updateNode variable declared in the UpdateEvent case; only the id
				// attribute of the root's first child is read.
				case "DeleteEvent":
				    xmlResponse.AppendFormat("<result rid='{0}' type='DeleteEvent'>",requestID);
				    updateNode = doc.FirstChild.FirstChild;
				    SchedulerDeleteEventArg arg5 = new SchedulerDeleteEventArg();
				    SchedulerBeforeDeleteEventArg beforeArg5 = new SchedulerBeforeDeleteEventArg();
				    beforeArg5.DeletedEvent = getEvent(Convert.ToInt32(updateNode.Attributes["id"].Value));
				    // arg5 gets DeletedEvent.Clone() before the before-handler can change
				    // beforeArg5.
				    arg5.DeletedEvent = beforeArg5.DeletedEvent.Clone();
				    OnBeforeDeleteEvent(beforeArg5);
				    if (!beforeArg5.DeleteEventCancel)
				    {
				        // Every path returns an event element with the id; failure and cancel put
				        // a message ahead of it.
				        if (beforeArg5.DeletedEvent.Delete())
				        {
						    // Begin - Delete Event -
						    xmlResponse.AppendFormat("<event id='{0}' ></event>",
							    beforeArg5.DeletedEvent.ID
						    );
						    // End - Delete Event -
						    arg5.setDeleteSucceed(true);
				        }
				        else
				        {
						    xmlResponse.AppendFormat("<message type='error' content='Unable to delete this event'/>");
						    xmlResponse.AppendFormat("<event id='{0}' ></event>",
							    beforeArg5.DeletedEvent.ID
						    );
						    arg5.setDeleteSucceed(false);
				        }
				    }
				    else
				    {
						xmlResponse.AppendFormat("<message type='info' content='Event delete cancel'/>");
						xmlResponse.AppendFormat("<event id='{0}' ></event>",
							beforeArg5.DeletedEvent.ID
						);
						arg5.setDeleteSucceed(false);
				    }
				    OnDeleteEvent(arg5);
				    break;
				// The new event comes from the Subject, StartTime, EndTime, Place, Description and
				// CategoryID attributes; no id is read, because addEvent assigns one after the
				// insert.
				case "CreateEvent":
				    xmlResponse.AppendFormat("<result rid='{0}' type='CreateEvent'>",requestID);
				    updateNode = doc.FirstChild.FirstChild;
				    SchedulerCreateEventArg arg6 = new SchedulerCreateEventArg();
				    SchedulerBeforeCreateEventArg beforeArg6 = new SchedulerBeforeCreateEventArg();
				    beforeArg6.CreatedEvent = new Event(updateNode.Attributes["Subject"].Value,
				        Convert.ToDateTime(updateNode.Attributes["StartTime"].Value),
				        Convert.ToDateTime(updateNode.Attributes["EndTime"].Value),
				        updateNode.Attributes["Place"].Value,
				        updateNode.Attributes["Description"].Value,
				        Convert.ToInt32(updateNode.Attributes["CategoryID"].Value)
				        );
				    OnBeforeCreateEvent(beforeArg6);
				    if (!beforeArg6.CreateEventCancel)
				    {
				        // addEvent inserts whatever the before-handler left in CreatedEvent and
				        // returns that same object carrying its new ID.
				        arg6.CreatedEvent = addEvent(beforeArg6.CreatedEvent);
				        if (arg6.CreatedEvent != null)
				        {
						    // Begin - Create Event -
						    xmlResponse.AppendFormat("<event id='{0}' Subject='{1}' StartTime='{2}' EndTime='{3}' Place='{4}' Description='{5}' CategoryID='{6}'></event>",
							    arg6.CreatedEvent.ID,
							    arg6.CreatedEvent.Subject,
							    arg6.CreatedEvent.StartTime,
							    arg6.CreatedEvent.EndTime,
							    arg6.CreatedEvent.Place,
							    arg6.CreatedEvent.Description,
							    arg6.CreatedEvent.CategoryID
						    );
						    // End - Create Event -
						    arg6.setCreateSucceed(true);
				        }
				        else
				        {
						    xmlResponse.AppendFormat("<message type='error' content='Unable to create your event.' />");
						    arg6.setCreateSucceed(false);
				        }
				    }
				    else
				    {
				        xmlResponse.AppendFormat("<message type='info' action='CreateEventCancel' content='Create Event cancel' />");
				        arg6.setCreateSucceed(false);
				    }
				    OnCreateEvent(arg6);
				    break;
				// Each child of the root is a key/value pair. Keys not listed below are ignored,
				// and every value is applied to the shared settings before a single Save.
				case "UpdateSettings":
					XmlNode settingsNode =doc.FirstChild;
					xmlResponse.AppendFormat("<result rid='{0}' type='UpdateSettings'>",requestID);
                    for (int i = 0;i<settingsNode.ChildNodes.Count;i++)
                    {
                        XmlNode elementNode = settingsNode.ChildNodes[i];
                        switch(elementNode.Attributes["key"].Value)
                        {
                            case "Language":
                                settings.Language = elementNode.Attributes["value"].Value;
                                break;
                            case "Timezone":
                                settings.Timezone = Convert.ToInt32(elementNode.Attributes["value"].Value);
                                break;
                            case "DateFormat":
                                settings.DateFormat = elementNode.Attributes["value"].Value;
                                break;
                            // Only the text TwelveHours selects 12-hour time; any other value
                            // selects 24-hour.
                            case "TimeFormat":
                                if(elementNode.Attributes["value"].Value == "TwelveHours")
                                    settings.TimeFormat = TimeFormats.TwelveHours;
                                else
                                    settings.TimeFormat = TimeFormats.TwentyFourHours;
                                break;
                            case "ShowWeekend":
                                // The value is an integer string: "0" gives false, and "1" or any
                                // other number gives true.
                                settings.ShowWeekend = Convert.ToBoolean(Convert.ToInt32(elementNode.Attributes["value"].Value));
                                break;
                            case "WeekStart":
                                settings.setWeekStart(Convert.ToInt32(elementNode.Attributes["value"].Value));
                                break;
                            case "DefaultView":
                                settings.setDefaultView(Convert.ToInt32(elementNode.Attributes["value"].Value));
                                break;
                            case "CustomViewDayNumber":
                                settings.CustomViewDayNumber = Convert.ToInt32(elementNode.Attributes["value"].Value);
                                break;
                        }
                    }
                    // The full settings list is echoed only when Save returns true. Otherwise the
                    // result holds no setting elements, though the in-memory settings keep the new
                    // values.
                    if(settings.Save())
                    {
                        // Begin - Update Settings -
                        xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "Language",
                            settings.Language
                            );
                        xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "Timezone",
                            settings.Timezone
                            );
                         xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "DateFormat",
                            settings.DateFormat
                            );
                         xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "TimeFormat",
                            settings.TimeFormat
                            );
                         xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "ShowWeekend",
                            settings.getShowWeekend()
                            );
                         xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "WeekStart",
                            settings.getWeekStart()
                            );
                         xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "DefaultView",
                            settings.getDefaultView()
                            );
                         xmlResponse.AppendFormat("<setting key='{0}' value='{1}'/>",
                            "CustomViewDayNumber",
                            settings.CustomViewDayNumber
                            );
                        // End - Update Settings -
                    }
                    break;
            }
            // Closes the result tag opened by whichever case ran.
            xmlResponse.Append("</result>");
        }
        /// <summary>
        /// ASP.NET calls this after RaiseCallbackEvent within the same callback request; before any
        /// callback has run in this instance, xmlResponse is still null.
        /// </summary>
        public string GetCallbackResult()
        {
            return xmlResponse.ToString();
        }
        #endregion
    }
}
