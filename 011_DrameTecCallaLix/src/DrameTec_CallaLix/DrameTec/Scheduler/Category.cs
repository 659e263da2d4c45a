/*
 * Holds one scheduler category (name, show flag, theme) and writes it back through a data source
 * owned by a Scheduler. The internal Commit attaches that Scheduler and sets the ID and UserID.
 * Before Commit runs, scheduler is null, and Save and Delete return false without touching any
 * data. Save copies all five fields into the data source's update parameters and calls Update.
 * Delete sets only the ID delete parameter.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    public class Category
    {        
        private int DataID;
        private int DataUserID;
        private string DataName ="";
        private bool DataShow = false;
        private string DataTheme = "";

        public Category() { }
        /// <summary>
        /// Sets only the editable fields; ID and UserID stay 0 until Commit.
        /// </summary>
        public Category(string name, bool show, string theme)
        {
            Name = name; Show = show; Theme = theme;
        }        

        public int ID
        {
            get { return DataID; }            
        }

        public int UserID
        {
            get { return DataUserID; }
        }

        public string Name
        {            
            get { return DataName; }
            set { DataName = value; }            
        }

        public bool Show
        {            
            get { return DataShow; }
            set { DataShow = value; }            
        }


        public string Theme
        {            
            get { return DataTheme; }
            set { DataTheme = value;}
        }

        Scheduler scheduler;

        /// <summary>
        /// Attaches the owning Scheduler and the stored identity; Save and Delete both depend on
        /// this call having run.
        /// </summary>
        internal void Commit(Scheduler s, int id, int userid)
        {
            this.scheduler = s;
            this.DataUserID = userid;
            this.DataID = id;
        }

        /// <summary>
        /// Returns true only when the Scheduler's succeedInitDatabase flag is set and Update
        /// reports more than zero rows, so a row with no matching ID yields false. Show is sent as
        /// "True" or "False" from bool.ToString, and a null Name or Theme is passed on as given.
        /// </summary>
        public bool Save()
        {
            if (this.scheduler != null)
            {
                if (this.scheduler.succeedInitDatabase)
                {
                    this.scheduler.CategoriesDataSource.UpdateParameters["Name"].DefaultValue = this.DataName;
                    this.scheduler.CategoriesDataSource.UpdateParameters["Show"].DefaultValue = this.DataShow.ToString();
                    this.scheduler.CategoriesDataSource.UpdateParameters["Theme"].DefaultValue = this.DataTheme;
                    this.scheduler.CategoriesDataSource.UpdateParameters["UserID"].DefaultValue = this.DataUserID.ToString();
                    this.scheduler.CategoriesDataSource.UpdateParameters["ID"].DefaultValue = this.DataID.ToString();

                    int recordAffected = this.scheduler.CategoriesDataSource.Update();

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

        /// <summary>
        /// Returns true whenever the delete runs, whatever Delete itself reports; it returns false
        /// only when there is no Scheduler or succeedInitDatabase is false.
        /// </summary>
        public bool Delete()
        {
            if (scheduler != null)
            {
                if (scheduler.succeedInitDatabase)
                {
                    scheduler.CategoriesDataSource.DeleteParameters["ID"].DefaultValue = ID.ToString();
                    scheduler.CategoriesDataSource.Delete();
                    return true;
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
