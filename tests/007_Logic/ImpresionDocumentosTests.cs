using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CrystalDecisions.Shared;
using MELTEMEX.SupplyTrack.Clases;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    /// <summary>clsImpresionDocumentos through the Crystal stand-in, which writes what the report was given as XML.</summary>
    [Collection("Logic007 appSettings")]
    public class ImpresionDocumentosTests
    {
        [Fact]
        public void CrearArchivo_GivesTheReportItsDataParametersAndCompanyLogo()
        {
            Logic007Data.SetAppSetting("BRIMELORSite", "http://127.0.0.1:8080");
            Logic007Data.SetAppSetting("GuidLogoCompanyDefault", "logo-1");
            var ds = new DataSet();
            DataTable table = ds.Tables.Add("Pedimento");
            table.Columns.Add("Numero");
            table.Rows.Add("3001234");

            byte[] file = clsImpresionDocumentos.CrearArchivo("Reportes/Pedimento.rpt", ds, new[,] { { "Titulo", "Pedimento" } }, ExportFormatType.PortableDocFormat);
            XElement report = XElement.Load(new MemoryStream(file));

            Assert.Equal("Reportes/Pedimento.rpt", (string)report.Attribute("file"));
            Assert.Equal("PaperLetter", (string)report.Attribute("paperSize"));
            Assert.Equal("Pedimento", report.Elements("parameter").Single(p => (string)p.Attribute("name") == "Titulo").Value);
            Assert.Equal("http://127.0.0.1:8080/CMSModules/Avatars/CMSPages/GetAvatar.aspx?avatarguid=logo-1&width=180&height=60",
                report.Elements("parameter").Single(p => (string)p.Attribute("name") == "COMPANY_LOGO_URL").Value);
            Assert.Equal("3001234", report.Element("table").Element("row").Element("column").Value);
        }

        [Fact]
        public void ConcatenarPDF_JoinsThePagesOfTheFiles()
        {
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
