namespace SupplyTrack.Objects{

    using System;

    /// <summary>
    /// Describes an correspondence between a dataset table and a class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited=true, AllowMultiple=false)]
    public sealed class SupplyTrackTableAttribute: Attribute{

        readonly string tableName;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        public SupplyTrackTableAttribute(string tableName){
            this.tableName = tableName;
        }

        /// <summary>
        /// Getter for the tableName attribute.
        /// </summary>
        public string TableName{
            get { return this.tableName; }
        }
    }
}
