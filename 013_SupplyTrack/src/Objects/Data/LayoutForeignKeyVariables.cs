/*
 * Plain holder that pairs a variable name with a field name under a layout foreign key, with no
 * behaviour beyond get and set.
 */
namespace SupplyTrack.Objects
{
    public class LayoutForeignKeyVariables
    {
        /// <summary>
        /// Both ids default to -1 and both strings to empty, so an unpopulated instance shows an id
        /// of -1.
        /// </summary>
        protected int idLayoutForeignKeyVariable = -1;
        protected int idLayoutForeignKey = -1;
        protected string variable = string.Empty;
        protected string field = string.Empty;

        public int IdLayoutForeignKeyVariable
        {
            get { return idLayoutForeignKeyVariable; }
            set{ idLayoutForeignKeyVariable = value;}
        }

        public int IdLayoutForeignKey
        {
            get { return this.idLayoutForeignKey; }
            set { this.idLayoutForeignKey = value; }
        }

        public string Variable
        {
            get{ return variable; }
            set{ variable = value;}
        }

        public string Field
        {
            get{ return field; }
            set{ field = value;}
        }
    }
}
