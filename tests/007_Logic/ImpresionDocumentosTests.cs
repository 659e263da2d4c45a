/*
 * Drives clsImpresionDocumentos end to end. CrearArchivo is given a one-row DataSet, a report path
 * and a name/value parameter table, and its exported bytes are searched for what the report
 * received. ConcatenarPDF is given PDFs built on disk with iTextSharp, and its output's page count
 * is checked.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;
using MELTEMEX.SupplyTrack.Clases;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    /// <summary>clsImpresionDocumentos through the Crystal stand-in, which writes what the report was given as XML (in a plain PDF when PDF is asked for).</summary>
    [Collection("Logic007 appSettings")]
    public class ImpresionDocumentosTests
    {
        [Fact]
        public void CrearArchivo_GivesTheReportItsDataParametersAndCompanyLogo()
        {
            // These settings are process-wide, which is why the class sits in the shared
            // collection; the logo URL asserted below is built from both of them.
            Logic007Data.SetAppSetting("BRIMELORSite", "http://127.0.0.1:8080");
            Logic007Data.SetAppSetting("GuidLogoCompanyDefault", "logo-1");
            var ds = new DataSet();
            DataTable table = ds.Tables.Add("Pedimento");
            table.Columns.Add("Numero");
            table.Rows.Add("3001234");

            // Each row of the two-dimensional array is a parameter name followed by its value.
            byte[] file = clsImpresionDocumentos.CrearArchivo("Reportes/Pedimento.rpt", ds, new[,] { { "Titulo", "Pedimento" } }, ExportFormatType.PortableDocFormat);
            string pdf = Encoding.UTF8.GetString(file);

            Assert.StartsWith("%PDF", pdf);
            Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(file).NumberOfPages);
            Assert.Contains("file=\"Reportes/Pedimento.rpt\" paperSize=\"PaperLetter\"", pdf);
            Assert.Contains("<parameter name=\"Titulo\">Pedimento</parameter>", pdf);
            // The expected URL is the site setting, then the avatar page path, then the logo guid
            // and a fixed 180 by 60 size, with & escaped as &amp; in the XML.
            Assert.Contains("<parameter name=\"COMPANY_LOGO_URL\">http://127.0.0.1:8080/CMSModules/Avatars/CMSPages/GetAvatar.aspx?avatarguid=logo-1&amp;width=180&amp;height=60</parameter>", pdf);
            Assert.Contains("<column name=\"Numero\">3001234</column>", pdf);
        }

        [Fact]
        public void ConcatenarPDF_JoinsThePagesOfTheFiles()
        {
            // A fresh folder for each run keeps files from other runs out of the way; each file
            // written below has two pages, so the joined file should have four.
            string folder = Path.Combine(Path.GetTempPath(), "logic007-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] files = { Path.Combine(folder, "a.pdf"), Path.Combine(folder, "b.pdf") };
            foreach (string name in files)
            {
                var document = new iTextSharp.text.Document();
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(name, FileMode.Create));
                document.Open();
                document.Add(new iTextSharp.text.Paragraph(name));
                document.NewPage();
                document.Add(new iTextSharp.text.Paragraph(name + " 2"));
                document.Close();
            }

            byte[] joined = clsImpresionDocumentos.ConcatenarPDF(Path.Combine(folder, "joined.pdf"), files);

            Assert.Equal(4, new iTextSharp.text.pdf.PdfReader(joined).NumberOfPages);
            Directory.Delete(folder, true);
        }
    }
}
