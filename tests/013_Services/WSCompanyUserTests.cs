using System.Xml;
using SupplyTrack.Servicios;
using SupplyTrack.Tests.BLL;
using Xunit;

namespace SupplyTrack.Tests.Services
{
    /// <summary>WSCompanyUser.GetCompanyNames: a partner asks for entities by id and gets back the stored name and number of
    /// each one that exists.</summary>
    public class WSCompanyUserTests
    {
        [Fact]
        public void GetCompanyNamesReturnsTheStoredEntities()
        {
            BllData.EnsureMaps("Entidad");
            int n = BllData.UniqueNumber();
            int id = n; // an id of its own: the seeded company keeps its id 1
            BllData.Execute("INSERT INTO GT_ENTIDADES (IdEntidad, NumeroEntidad, Tipo, RazonSocial) VALUES (" + n + ", 'GC" + n + "', 'C', 'Cliente " + n + "')");
            var request = new XmlDocument();
            request.LoadXml("<Root><Element><EntidadF><EntidadID>" + id + "</EntidadID><EntidadID>" + (id + 1000000) + "</EntidadID></EntidadF></Element></Root>");

            XmlDocument result = new WSCompanyUser().GetCompanyNames(request);

            XmlNodeList entities = result.SelectNodes("/Root/Element/Entidades/Entidad");
            Assert.Equal(1, entities.Count); // the unknown id gives nothing
            Assert.Equal(id.ToString(), entities[0].SelectSingleNode("ID").InnerText);
            Assert.Equal("Cliente " + n, entities[0].SelectSingleNode("Name").InnerText);
            Assert.Equal("GC" + n, entities[0].SelectSingleNode("Number").InnerText);
        }
    }
}
