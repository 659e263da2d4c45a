/*
 * Serializable holder for a separated-data structure: its id, name, separator character, and lists
 * of types, SQL commands and values. It has no behavior of its own; callers fill and read it
 * through the properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;  		

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataSeparatedStructure
    {
        protected int idDataSeparatedStructure =  -1;
        protected string structureName =  string.Empty;
        /// <summary>
        /// These fields are not initialized. The separator defaults to '\0' and the three lists
        /// stay null until assigned, so callers must set them before iterating.
        /// </summary>
        protected char separator;
        protected List<ST_DataSeparatedType> types;
        protected List<DataSeparatedSQLCommand> sqlCommands;
        protected List<DataSeparatedValues> values;

        public int IdDataSeparatedStructure
        {
            get { return idDataSeparatedStructure; }
            set { idDataSeparatedStructure = value; }
        }
        public string StructureName
        {
            get { return structureName; }
            set { structureName = value; }
        }
        public char Separator
        {
            get { return separator; }
            set { separator = value; }
        }
        public List<ST_DataSeparatedType> Types
        {
            get { return types; }
            set { types = value; }
        }
        public List<DataSeparatedSQLCommand> SQLCommands
        {
            get { return sqlCommands; }
            set { sqlCommands = value; }
        }

        public List<DataSeparatedValues> Values
        {
            get { return values; }
            set { values = value; }
        }
    }
}
