/*
 * Holds the description of one table column as plain settable data: table and column ids, names
 * and descriptions, a culture string, public, private and parent public codes, and primary key and
 * can update flags. Every property reads or writes its backing field directly with no checks, so
 * the object carries only what a caller put into it.
 */
using Brimelor.Shared;

namespace SupplyTrack.Objects
{
    public class CustomQueryTable
    {
        /// <summary>
        /// Ids default to -1 and stay there until a setter assigns one, and no range is enforced on
        /// what is assigned. The fields are protected, so a subclass can write them without going
        /// through the setters.
        /// </summary>
        protected int idDDTable = -1;
        protected int idDDColumn = -1;
        /// <summary>
        /// Strings start empty rather than null, but the setters accept null, so a reader can't
        /// count on a non-null value once a caller has assigned one.
        /// </summary>
        protected string tableName = string.Empty;
        protected string tableDescription = string.Empty;
        protected string columnName = string.Empty;
        protected string columnDescription = string.Empty;
        protected string culture = string.Empty;
        protected string publicCode = string.Empty;
        protected string privateCode = string.Empty;
        protected string parentPublicCode = string.Empty;
        /// <summary>
        /// Both flags start false and are set independently; nothing here links PrimaryKey to
        /// CanUpdate.
        /// </summary>
        protected bool primaryKey = false;
        protected bool canUpdate = false;

        public int IdDDTable
        {
            set { idDDTable = value; }
            get { return idDDTable; }
        }
        public int IdDDColumn
        {
            set { idDDColumn = value; }
            get { return idDDColumn; }
        }

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public string TableDescription
        {
            get { return tableDescription; }
            set { tableDescription = value; }
        }

        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        public string ColumnDescription
        {
            get { return columnDescription; }
            set { columnDescription = value; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public string PublicCode
        {
            get { return publicCode; }
            set { publicCode = value; }
        }

        public string PrivateCode
        {
            get { return privateCode; }
            set { privateCode = value; }
        }

        public string ParentPublicCode
        {
            get { return parentPublicCode; }
            set { parentPublicCode = value; }
        }

        public bool PrimaryKey
        {
            get { return primaryKey; }
            set { primaryKey = value; }
        }

        public bool CanUpdate
        {
            get { return canUpdate; }
            set { canUpdate = value; }
        }
    }
}
