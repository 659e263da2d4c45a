// Written for the build: no first-commit file holds DDColumnType. The SQL data type of a data-dictionary column
// (DDColumn.DataType), by the names CustomQueryBLL switches on to read each value of a query's result.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum DDColumnType
    {
        INT,
        TINYINT,
        VARCHAR,
        NVARCHAR,
        CHAR,
        TEXT,
        DATETIME,
        SMALLDATETIME,
        BIT,
        DECIMAL,
        MONEY,
        FLOAT
    }
}
