/*
 * Exercises AppSettingsBLL against a real MariaDB table. One test runs a full insert, select,
 * update and delete round trip on a single row. The other forces an insert to fail, then checks
 * how the error comes out and that the mapper's session is closed afterwards.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    /// <summary>GenericBLL/GenericDAL through the IBatisNet replacement on MariaDB, with AppSettings and its DAL.</summary>
    public class GenericBLLTests
    {
        private readonly AppSettingsBLL bll;

        public GenericBLLTests()
        {
            // Builds the table, the map and SqlMap.config once per process, before any BLL call
            // reaches the mapper.
            Logic007Data.EnsureMapper();
            bll = new AppSettingsBLL(new LoginInfo { Login = "logic007", IdCompany = 1 });
        }

        [Fact]
        public void InsertSelectUpdateDelete_OneRow()
        {
            string key = Logic007Data.UniqueKey();

            // Every call runs before the first assertion, so the row is already deleted even when
            // a check below fails.
            int id = bll.InsertAppSettings(key, "10", "timeout", "int", "Tests", true);
            AppSettings inserted = bll.Select(id);
            inserted.Value = "20";
            bll.Update(inserted);
            AppSettings updated = bll.Select(id);
            bll.DeleteAppSettings(id);

            Assert.True(id > 0);
            Assert.Equal(key, inserted.Key);
            Assert.Equal("Tests", inserted.Category);
            Assert.Equal("20", updated.Value);
            Assert.True(updated.Active);
            Assert.Null(bll.Select(id));
        }

        [Fact]
        public void FailedInsert_IsWrappedAndLeavesNoOpenTransaction()
        {
            // Key is NOT NULL in the table: the insert fails inside GenericBLL's transaction.
            var ex = Assert.Throws<Exception>(() => bll.InsertAppSettings(null, "x", null, null, null, true));

            Assert.Equal("Insert Error", ex.Message);
            Assert.NotNull(ex.InnerException);
            Assert.False(Mapper.Instance().IsSessionStarted);
        }
    }
}
