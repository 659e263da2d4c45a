/*
 * Maps an attributed class to columns and composes INSERT, UPDATE and WHERE text with named
 * parameters. It also checks that mapping rejects empty required values and unknown columns. The
 * last test covers the SQL Server literals and type names produced by SQL and DataCommand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Brimelor.Shared.ORM.DataAccess;
using Xunit;

namespace SupplyTrack.Tests.BrimelorShared
{
    public class SqlCompositionTests
    {
        public enum Kind { Import, Export }

        /// <summary>
        /// Rename gives the table name here; on Number it gives a column name that itself contains
        /// ']'.
        /// </summary>
        [Rename("KT_Part")]
        public class Part
        {
            [PrimaryKey, NotInsert, NotUpdate] public int IdPart { get; set; }
            [Rename("Part Number]"), NotEmpty] public string Number { get; set; }
            public Kind Kind { get; set; }
            public decimal? Weight { get; set; }
            /// <summary>
            /// A computed property kept out of select, insert and update.
            /// </summary>
            [NotSelect, NotInsert, NotUpdate] public string Display { get { return Number + "/" + Kind; } }
        }

        [Fact]
        public void BuildsInsertUpdateAndConditionFromMappedObject()
        {
            MappedObject map = new MappedObject(typeof(Part));
            Part part = new Part { IdPart = 7, Number = "P-1", Kind = Kind.Export };

            DataCommandBuilder insert = new DataCommandBuilder();
            MappedValues values = map.GetInsertValues(part);
            insert.Literal("INSERT INTO [" + map.TableName + "] (");
            insert.ColumnList(values);
            insert.Literal(") VALUES (");
            insert.ValuesList(values);
            insert.Literal(")");
            // The ']' inside the column name is doubled within the brackets. IdPart is left out by
            // NotInsert.
            Assert.Equal("INSERT INTO [KT_Part] ([Part Number]]], [Kind], [Weight]) VALUES (@Number, @Kind, @Weight)", insert.CommandText);
            // Enum values are passed as their names, and the null Weight becomes a null parameter.
            Assert.Equal("Export", insert.Parameters["@Kind"]);
            Assert.Null(insert.Parameters["@Weight"]);

            DataCommandBuilder update = new DataCommandBuilder();
            update.Literal("UPDATE [KT_Part] SET ");
            update.AssignmentList(map.GetUpdateValues(part));
            update.Literal(" WHERE ");
            update.EqualCondition(map.GetPrimaryKeyValues(part));
            Assert.Equal("UPDATE [KT_Part] SET [Part Number]]] = @Number, [Kind] = @Kind, [Weight] = @Weight WHERE [IdPart] = @IdPart", update.CommandText);

            DataCommandBuilder where = new DataCommandBuilder();
            where.EqualCondition(map.GetColumnValues(part, "Weight", "Kind"));
            // A null value becomes IS NULL with no parameter. The conditions follow the order of
            // the names passed, not the order in the class.
            Assert.Equal("[Weight] IS NULL AND [Kind] = @Kind", where.CommandText);
            // @Kind is already taken, so a new name for Kind gets the _1 suffix.
            Assert.Equal("@Kind_1", where.GenerateParamName("Kind"));
        }

        [Fact]
        public void MappedObjectRejectsEmptyAndUnknownColumns()
        {
            MappedObject map = new MappedObject(typeof(Part));

            // Number is null here, which NotEmpty rejects.
            Assert.Throws<DataException>(() => map.GetInsertValues(new Part()));
            Assert.Throws<DataException>(() => map.GetColumnValues(new Part { Number = "P" }, "Nope"));
            Assert.DoesNotContain("Display", map.GetSelectProperties().ConvertAll(p => p.ColumnName));
        }

        [Fact]
        public void WritesSqlServerLiterals()
        {
            Assert.Equal("N'O''Brien'", SQL.Stringify("O'Brien"));
            // Dates below the SQL Server datetime minimum are clamped to that minimum.
            Assert.Equal("'1753-01-01T00:00:00'", SQL.Stringify(new DateTime(1600, 5, 1)));
            Assert.Equal("0x0AFF", SQL.Stringify(new byte[] { 10, 255 }));
            Assert.Equal("1", SQL.Stringify(true));
            Assert.Equal("NULL", SQL.INT(null));
            // 123.45 has five digits in all, two of them after the point.
            Assert.Equal("DECIMAL(5,2)", SQL.ComputeDataType(123.45m));
            // An empty string still gets length 1.
            Assert.Equal("NVARCHAR(1)", SQL.ComputeDataType(""));

            // Each parameter becomes a DECLARE with a type chosen from its value and its literal,
            // followed by the command text.
            string debug = DataCommand.GenerateDebugCommand(new Dictionary<string, object> { { "@Id", 5 }, { "@Name", "abc" } }, "SELECT 1");
            Assert.Contains("DECLARE @Id AS INT = 5", debug);
            Assert.Contains("DECLARE @Name AS NVARCHAR(3) = N'abc'", debug);
            Assert.EndsWith("SELECT 1", debug);
        }
    }
}
