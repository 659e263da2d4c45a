/*
 * Calls WSCompanyUser directly, without the site, after seeding rows keyed by a number from
 * BllData.UniqueNumber, then checks the returned XmlDocument by its paths. One test asks for a
 * stored entity plus an id with no row, and the other activates an inactive user found by email
 * and asks again for an email with no user.
 */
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
            // The id plus one million is the id with no stored row.
            request.LoadXml("<Root><Element><EntidadF><EntidadID>" + id + "</EntidadID><EntidadID>" + (id + 1000000) + "</EntidadID></EntidadF></Element></Root>");

            XmlDocument result = new WSCompanyUser().GetCompanyNames(request);

            XmlNodeList entities = result.SelectNodes("/Root/Element/Entidades/Entidad");
            Assert.Equal(1, entities.Count); // the unknown id gives nothing
            Assert.Equal(id.ToString(), entities[0].SelectSingleNode("ID").InnerText);
            Assert.Equal("Cliente " + n, entities[0].SelectSingleNode("Name").InnerText);
            Assert.Equal("GC" + n, entities[0].SelectSingleNode("Number").InnerText);
        }

        [Fact]
        public void SetActiveUserActivatesTheInactiveUserOfTheEmail()
        {
            BllData.EnsureMaps("BusinessEvent", "User");
            int n = BllData.UniqueNumber();
            BllData.Execute("INSERT INTO GT_ENTIDADES (IdEntidad, NumeroEntidad, Tipo, RazonSocial) VALUES (" + n + ", 'AU" + n + "', 'C', 'Cliente " + n + "')");
            // The user starts inactive (Active 0) and is linked to the entity.
            BllData.Execute("INSERT INTO GT_USERS (Login, UserName, Email, PasswordHash, Active) VALUES ('AU" + n + "', 'Nuevo " + n + "', 'au" + n + "@127.0.0.1', 'HASH" + n + "', 0)");
            BllData.Execute("INSERT INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('AU" + n + "', " + n + ")");

            XmlDocument result = new WSCompanyUser().SetActiveUser("au" + n + "@127.0.0.1", n);
            XmlDocument unknown = new WSCompanyUser().SetActiveUser("nadie" + n + "@127.0.0.1", n);

            Assert.Equal("AU" + n, result.SelectSingleNode("/Root/Element/UserInfo/Login").InnerText);
            Assert.Equal("HASH" + n, result.SelectSingleNode("/Root/Element/UserInfo/Password").InnerText);
            // Activation must be written to the database, not just reported in the answer.
            Assert.Equal(1L, System.Convert.ToInt64(BllData.Scalar("SELECT Active FROM GT_USERS WHERE Login = 'AU" + n + "'")));
            // An email with no user gives no UserInfo element.
            Assert.Null(unknown.SelectSingleNode("/Root/Element/UserInfo"));
        }
    }
}
