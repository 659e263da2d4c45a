/*
 * Runs one mass-loading file end to end against the database. It seeds a company with one part and
 * one line, then uploads the CSV by storing the processing-file record and bulk-inserting its rows
 * into staging. It then starts processing inside a simulated request whose session holds the
 * signed-in user, and polls the file's status. Upload must come first because Start and Status
 * need the id the insert returns. The assertions check the file's counters, the single stored
 * line/part pair and each staging row's validity flag and log text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using SupplyTrack.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tests.BLL;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Forms;
using Xunit;

namespace SupplyTrack.Tests.Services
{
    /// <summary>
    /// A mass-loading process as the program runs it: the file uploaded as Pag_DataMassLoading does (its .csv read by
    /// Bulk, ST_InsertDataMassLoading_ProcessingFiles, one ST_DataMassLoading_* call per row), then started by
    /// Pag_SearchDataMassLoading.StartProcessingFile, which runs PartsByProductionLineProcessFile on its own thread
    /// (ProcessingFilesBLL.RunProcessFile). Maps/DataMassLoading.xml, db/schema.sql and db/procedures.sql.
    /// </summary>
    public class MassLoadingTests
    {
        /// <summary>
        /// Selects the TablesByProcessType row and names the CSV file beside this source file
        /// (PartsByProductionLine.csv).
        /// </summary>
        const string ProcessType = "PartsByProductionLine";
        /// <summary>
        /// The same list drives both the CSV read and the bulk copy, so the staging columns line up
        /// with the file's columns.
        /// </summary>
        static readonly List<Tuple<string, string>> Columns = new List<Tuple<string, string>>
        {
            Tuple.Create("LineNumber", "VARCHAR"), Tuple.Create("MaterialNumber", "VARCHAR")
        };
        public MassLoadingTests()
        {
            // xUnit builds a new instance per test, so the maps are ensured before every test's
            // first data call.
            BllData.EnsureMaps("ProcessingFiles", "Logs", "DataMassLoading"); // with db/procedures.sql
        }

        // Pag_DataMassLoading's saveFile (src/SupplyTrack_Temp_WebSite/WEB/Forms), which is not built: the processing file and its rows
        static int Upload(LoginInfo login, int idTableByProcessType, string path)
        {
            // Reading the rows first lets TotalRecords be the row count.
            DataTable rows = Bulk.ReadCsvToDataTable(path, Columns);
            // Both ids go in as 0, and the KB size comes from integer division, so a 2500-byte
            // file records 2.
            SqlParameter[] parameters =
            {
                new SqlParameter("@TotalRecords", SqlDbType.Int) { Value = rows.Rows.Count },
                new SqlParameter("@IdTableByProcessType", SqlDbType.Int) { Value = idTableByProcessType },
                new SqlParameter("@ProcessStatusType", SqlDbType.VarChar) { Value = "Pending" },
                new SqlParameter("@IdCompany", SqlDbType.Int) { Value = login.IdCompany },
                new SqlParameter("@UploaderUser", SqlDbType.VarChar) { Value = login.Login },
                new SqlParameter("@ProcessingFile", SqlDbType.VarBinary) { Value = File.ReadAllBytes(path) },
                new SqlParameter("@ProcessingFileLengthKB", SqlDbType.Decimal) { Value = new FileInfo(path).Length / 1000 },
                new SqlParameter("@Culture", SqlDbType.VarChar) { Value = login.Culture },
                new SqlParameter("@IdProcessingFile", SqlDbType.Int) { Value = 0 },
                new SqlParameter("@IdProcessParent", SqlDbType.Int) { Value = 0 }
            };
            // The procedure's first result set carries the new file's id in its first cell.
            DataSet ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_InsertDataMassLoading_ProcessingFiles", parameters);
            int idProcessingFile = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            // Adding a column with a DefaultValue fills the rows already read, so every staged row
            // carries the file's id.
            rows.Columns.Add(new DataColumn("IdProcessingFile", typeof(int)) { DefaultValue = idProcessingFile });
            Bulk.BulkInsert(rows, "ST_DataMassLoading_PartsByProductionLine", Columns);
            return idProcessingFile;
        }

        // The page's static web method, with the signed-in user's session it reads
        static void Start(LoginInfo login, int idProcessingFile)
        {
            // the application root the host gives (as WebControls/PageHost): Mono's web configuration, which reads the
            // appSettings once HttpContext.Current is set, needs it
            if (AppDomain.CurrentDomain.GetData(".appPath") == null)
            {
                // Set only once per AppDomain: the guard keeps whatever root a host already gave.
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            }
            // The request has an empty query string, and the response writes nowhere.
            var context = new HttpContext(new HttpRequest("Pag_SearchDataMassLoading.aspx", "http://127.0.0.1/WEB/Forms/Pag_SearchDataMassLoading.aspx", ""), new HttpResponse(TextWriter.Null));
            // A new, writable in-process session with a 20-minute timeout and the fixed id "s".
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // StartProcessingFile finds the user under this session key.
            context.Session[LoginInfo.SessionKey] = login;
            // Cleared in the finally block so later tests never see this request.
            HttpContext.Current = context;
            try
            {
                // The list is built only when nothing has built it yet in this AppDomain.
                if (Global.lstProcessingFiles == null) ProcessFileControl.InitializeList(); // as Application_Start
                Pag_SearchDataMassLoading.StartProcessingFile(idProcessingFile);
            }
            finally { HttpContext.Current = null; }
        }

        /// <summary>
        /// Tries up to 300 times, 100 ms apart (about 30 seconds), and returns the last status
        /// read, which is null if the row was never found.
        /// </summary>
        static string Status(int idProcessingFile)
        {
            string status = null;
            // The sleep runs in the increment step, so one more 100 ms pause follows the read that
            // sees Completed.
            for (int i = 0; i < 300 && status != "Completed"; i++, Thread.Sleep(100))
                status = (string)BllData.Scalar("SELECT ProcessStatusType FROM ProcessingFiles WHERE IdProcessingFile = " + idProcessingFile);
            return status;
        }

        [Fact]
        public void StartProcessingFile_StoresTheGoodRowAndReportsTheBadOne()
        {
            // A fresh company number keeps this run's parts, lines and logins apart from other
            // runs.
            int company = BllData.UniqueNumber();
            int idPart = BllData.Insert("INSERT INTO Parte (IdCompania, NumeroParteCompania, Tipo) VALUES (" + company + ", 'MAT-001', 'P')");
            int idLine = BllData.Insert("INSERT INTO Line (IdCompany, Number) VALUES (" + company + ", 'L-01')");
            // MIN returns DBNull when no row exists, and then one is inserted. Otherwise the
            // lowest existing id is reused.
            object idTable = BllData.Scalar("SELECT MIN(IdTableByProcessType) FROM TablesByProcessType WHERE ProcessType = '" + ProcessType + "'");
            if (idTable is DBNull) idTable = BllData.Insert("INSERT INTO TablesByProcessType (ProcessType) VALUES ('" + ProcessType + "')");
            // ApplicationSettings.ALLOWED_THREADS_IN_PROCESSINGFILES (the AppSettings of the tests' map, see Logic007Data)
            BllData.Execute("INSERT INTO logic007_appsettings (`Key`, Value) SELECT 'ALLOWED_THREADS_IN_PROCESSINGFILES', '1' FROM DUAL "
                + "WHERE NOT EXISTS (SELECT 1 FROM logic007_appsettings WHERE `Key` = 'ALLOWED_THREADS_IN_PROCESSINGFILES')");
            LoginInfo login = BllData.Login(company);

            // The CSV sits next to this source file, found through SourceFolder.
            int idFile = Upload(login, Convert.ToInt32(idTable), Path.Combine(SourceFolder(), ProcessType + ".csv"));
            Start(login, idFile);

            Assert.Equal("Completed", Status(idFile));
            // Two rows read, two processed, one hit: only the good row was stored.
            Assert.Equal("2/2/1", BllData.Scalar("SELECT CONCAT(TotalRecords, '/', ProcessedRecords, '/', Hits) FROM ProcessingFiles WHERE IdProcessingFile = " + idFile));
            // A single line/part pair means the bad row created no record.
            Assert.Equal(idLine + "/" + idPart, BllData.Scalar("SELECT GROUP_CONCAT(CONCAT(IdLine, '/', IdParte)) FROM PartsByProductionLines WHERE IdProcessingFile = " + idFile));
            // Each staging row is reduced to "IsValid|LogMessage", with a missing message read as
            // empty.
            string staging = "SELECT CONCAT(IsValid, '|', COALESCE(LogMessage, '')) FROM DataMassLoading_PartsByProductionLine WHERE IdProcessingFile = " + idFile + " AND LineNumber = ";
            Assert.Equal("1|", BllData.Scalar(staging + "'L-01'"));
            string bad = (string)BllData.Scalar(staging + "'L-404'");
            Assert.StartsWith("0|", bad);
            // The bad row's message names its line, and because the material was found, the
            // material is not named.
            Assert.EndsWith(" :L-404<br> ", bad); // LogMessages.InvalidLineNumber + " :" + the line; the material was found
            Assert.DoesNotContain("MAT-001", bad);
        }

        /// <summary>
        /// CallerFilePath fills in this source file's compile-time path, so the CSV is read from
        /// the source folder rather than the build output.
        /// </summary>
        static string SourceFolder([CallerFilePath] string path = "")
        {
            return Path.GetDirectoryName(path);
        }
    }
}
