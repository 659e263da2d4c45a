/*
 * Models one calendar entry and persists edits or removals through the events data source of the
 * Scheduler it is committed to. Constructors and setters fill the subject, times, place,
 * description and category. The internal Commit then supplies the Scheduler, ID and UserID that
 * Save and Delete send as parameters. Until Commit runs, scheduler is null and both calls return
 * false. The file also declares EmbededResource, an empty type that the template pages use to
 * resolve embedded script URLs.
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
    public class Event
    {
        public Event()
        { }

        /// <summary>
        /// Only the editable fields are set here; ID, UserID and RecurrenceParentID stay 0, and
        /// only Commit sets the first two.
        /// </summary>
        public Event(string subject, DateTime start, DateTime end, string place, string description, int categoryid)
        {
            Subject = subject;
            StartTime = start;
            EndTime = end;
            Place = place;
            Description = description;
            CategoryID = categoryid;
        }

        /// <summary>
        /// Null until Commit; every database call is guarded on it.
        /// </summary>
        Scheduler scheduler;
        int DataID;
        int DataUserID;
        string DataSubject = "";
        DateTime DataStartTime;
        DateTime DataEndTime;
        string DataPlace = "";        
        int DataRecurrenceParentID;
        string DataRecurrenceRule = "";
        string DataDescription = "";
        int DataCategoryID = 0;

        public int ID
        {
            get
            {
                return this.DataID;
            }
        }

        public int UserID
        {
            get
            {
                return this.DataUserID;
            }
        }

        public int RecurrenceParentID
        {
            get { return DataRecurrenceParentID; }
        }
        
        public string Subject
        {
            get { return DataSubject; }            
            // Null becomes an empty string, so Subject, Place and Description never return null.
            set { DataSubject = (value == null) ? "" : value; }            
        }

        public string Place
        {
            get { return DataPlace; }
            set { DataPlace = (value == null) ? "" : value; }
        }

        public string RecurrenceRule
        {
            get { return DataRecurrenceRule; }
        }

        public DateTime StartTime
        {
            get { return DataStartTime; }
            set { DataStartTime = value; }
        }

        public DateTime EndTime
        {
            get { return DataEndTime; }
            set { DataEndTime = value; }
        }

        public string Description
        {
            get { return DataDescription; }
            set { DataDescription = (value == null) ? "" : value; }
        }
        
        public int CategoryID 
        {
            get { return DataCategoryID; }
            set { DataCategoryID = value; }
        }

        /// <summary>
        /// Copies only the editable fields. The copy has no Scheduler, ID or UserID, so its Save
        /// and Delete return false until it is committed.
        /// </summary>
        public Event Clone()
        {
            return new Event(this.Subject,this.StartTime,this.EndTime,this.Place,this.Description,this.CategoryID);
        }

        internal void Commit(Scheduler s, int id, int userid)
        {            
            this.scheduler = s;
            this.DataID = id;
            this.DataUserID = userid;
        }
        /// <summary>
        /// Sends all eight columns as strings and returns true after Update, whatever row count it
        /// reports. StartTime and EndTime go through DateTime.ToString, so their text follows the
        /// current thread culture.
        /// </summary>
        public bool Save()
        {                        
            if (scheduler != null)
            {
                if (scheduler.succeedInitDatabase)
                {
                    scheduler.EventsDataSource.UpdateParameters["ID"].DefaultValue = ID.ToString();
                    scheduler.EventsDataSource.UpdateParameters["UserID"].DefaultValue = UserID.ToString();
                    scheduler.EventsDataSource.UpdateParameters["Subject"].DefaultValue = this.Subject;
                    scheduler.EventsDataSource.UpdateParameters["StartTime"].DefaultValue = this.StartTime.ToString();
                    scheduler.EventsDataSource.UpdateParameters["EndTime"].DefaultValue = this.EndTime.ToString();
                    scheduler.EventsDataSource.UpdateParameters["Place"].DefaultValue = this.Place;
                    scheduler.EventsDataSource.UpdateParameters["Description"].DefaultValue = this.Description;
                    scheduler.EventsDataSource.UpdateParameters["CategoryID"].DefaultValue = this.CategoryID.ToString();

                    scheduler.EventsDataSource.Update();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;            
        }

        /// <summary>
        /// Sets both the ID and UserID delete parameters, then returns true whenever the delete
        /// runs. It returns false only without a Scheduler or when succeedInitDatabase is false.
        /// </summary>
        public bool Delete()
        {
            if (scheduler != null)
            {
                if (scheduler.succeedInitDatabase)
                {
                    scheduler.EventsDataSource.DeleteParameters["ID"].DefaultValue = ID.ToString();
                    scheduler.EventsDataSource.DeleteParameters["UserID"].DefaultValue = UserID.ToString();

                    scheduler.EventsDataSource.Delete();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public void setRecurrence()
        {            
            this.DataRecurrenceRule = "";
        }
        
    }

    /// <summary>
    /// An empty type whose Type the template pages pass to GetWebResourceUrl; that call resolves
    /// resources from the type's assembly.
    /// </summary>
    internal class EmbededResource { }
}
