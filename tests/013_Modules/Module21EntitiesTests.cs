// Module 21 (entities, locations and other catalogues) through the running site: a supplier typed into the entities page is
// kept with its street address and found by part of its name, then a location typed into its locations page is kept and
// listed; a second supplier with the same short name gives the page's own message; an insurance typed into its page
// with an insurance company found by its number is kept and listed by the insurance search; a transport service typed into
// a carrier's services page is kept and found by its executive; a service typed into the services catalogue is kept and
// found by part of its name; an air carrier typed into the carrier popup a transport document of air transport opens is kept
// with that type and listed by the search popup, and the same short name again gives the popup's own message.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module21EntitiesTests
    {
        readonly SiteFixture site;

        public Module21EntitiesTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                return new MySqlCommand(sql, db).ExecuteScalar();
            }
        }

        static Dictionary<string, string> Supplier(string number, string name, string shortName)
        {
            return new Dictionary<string, string> { { "txtNumeroEntidad", number }, { "txtRazonSocial", name },
                { "txtNombreCorto", shortName }, { "txtRFC", "TST210101AAA" }, { "txtDir1", "Av. Prueba 21" },
                { "txtStreet", "Av. Prueba" }, { "txtNumExt", "21" }, { "txtTelefono1", "8180002121" }, { "txtContacto", "Contacto 21" },
                { "txtEmail", "t21@example.mx" }, { "cboGiros", "210201" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } };
        }

        [Fact]
        public void SupplierIsAddedWithALocationAndFound()
        {
            Scalar("DELETE a FROM ST_Address a JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdEntity WHERE e.NombreCorto = 'TST21'");
            Scalar("DELETE u FROM GT_UBICACIONES u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE e.NombreCorto = 'TST21'");
            Scalar("DELETE FROM GT_ENTIDADES WHERE NombreCorto = 'TST21'");
            var c = new SiteClient(site);
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            c.Post(Supplier("T21-01", "Proveedora de Prueba 21", "TST21"));
            object id = Scalar("SELECT IdEntidad FROM GT_ENTIDADES WHERE NombreCorto = 'TST21' AND Tipo = 'P' AND NumeroEntidad = 'T21-01'");
            Assert.NotNull(id);
            Assert.Equal("Av. Prueba", Scalar("SELECT Street FROM ST_Address WHERE IdEntity = " + id));

            c.Get("/Formas/Entidades.aspx?Tipo=P");
            c.Post(new Dictionary<string, string> { { "txtRazonSocial", "de Prueba 21" }, { "chkActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("T21-01", c.Html);

            c.Get("/Formas/Ubicaciones.aspx?IdEntidad=" + id + "&Refresh=0");
            c.Post(new Dictionary<string, string> { { "txtNumero", "UB-21" }, { "cboTipoUbicacion", "210301" },
                { "txtDescripcion", "Planta de prueba 21" }, { "txtDomicilio", "Carretera 21 km 1" }, { "txtStreet", "Carretera 21" },
                { "txtNumExt", "1" }, { "txtEstado", "Nuevo Leon" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_UBICACIONES WHERE IdEntidad = " + id +
                " AND NumeroUbicacion = 'UB-21' AND Descripcion = 'Planta de prueba 21'")));
            Assert.Contains("Planta de prueba 21", c.Html);
        }

        [Fact]
        public void RepeatedShortNameGivesThePagesMessage()
        {
            Scalar("DELETE a FROM ST_Address a JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdEntity WHERE e.NombreCorto = 'TST21B'");
            Scalar("DELETE FROM GT_ENTIDADES WHERE NombreCorto = 'TST21B'");
            var c = new SiteClient(site);
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            c.Post(Supplier("T21-02", "Proveedora de Prueba 21 B", "TST21B"));
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            c.Post(Supplier("T21-03", "Proveedora de Prueba 21 C", "TST21B"));
            Assert.Matches("id=\"[^\"]*_cust\"[^>]*>[^<]+<", c.Html);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ENTIDADES WHERE NombreCorto = 'TST21B'")));
        }

        [Fact]
        public void InsuranceIsAddedAndFound()
        {
            Scalar("DELETE FROM ST_Insurance WHERE InsuranceNumber = 'POL-T21'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddInsurance.aspx");
            c.Post(new Dictionary<string, string> { { "TextBoxSupplier", "ASEG2111" }, { "btnValidateSupplier", "x" } });
            c.Post(new Dictionary<string, string> { { "TextBoxInsuranceNumber", "POL-T21" }, { "TextBoxInsuranceDescription", "Poliza T21" },
                { "TextBoxDateFrom", "2026-01-01" }, { "TextBoxDateTo", "2026-12-31" }, { "rdlAmountType", "P" }, { "TextBoxAmount", "0.5" },
                { "DropDownListInsuranceType", "O" }, { "ddlCoverage", "false" }, { "btnApply", "x" } });
            Assert.Equal(2111L, System.Convert.ToInt64(Scalar("SELECT IdInsuranceSupplier FROM ST_Insurance WHERE InsuranceNumber = 'POL-T21'")));
            c.Get("/WEB/Forms/Pop_SearchInsurance.aspx");
            Assert.Contains("POL-T21", c.Html);
        }

        [Fact]
        public void CarrierServiceIsAddedAndFound()
        {
            Scalar("DELETE FROM GT_SERVICIOSTRANSPORTE WHERE Ejecutivo = 'Ejecutivo T21'");
            var c = new SiteClient(site);
            c.Get("/Formas/Servicios.aspx?IdEntidad=902");
            c.Post(new Dictionary<string, string> { { "cboTipoTransporte", "3" }, { "txtEjecutivo", "Ejecutivo T21" },
                { "txtTelefono", "8180002121" }, { "txtEmail", "t21@example.mx" }, { "chkActivo", "on" }, { "btnAplicar", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_SERVICIOSTRANSPORTE WHERE IdEntidad = 902" +
                " AND IdTipoTransporte = 3 AND Ejecutivo = 'Ejecutivo T21' AND Email = 't21@example.mx'")));
            c.Post(new Dictionary<string, string> { { "cboTipoTransporte", "-1" }, { "txtEjecutivo", "Ejecutivo T2" }, { "btnBuscar", "x" } });
            Assert.Contains("Ejecutivo T21", c.Html);
            Assert.DoesNotContain("Laura Garza", c.Html);
        }

        [Fact]
        public void CatalogueServiceIsAddedAndFoundByName()
        {
            Scalar("DELETE FROM CatService WHERE ServiceNumber = 'SRV-T21'");
            var c = new SiteClient(site);
            c.Get("/Formas/CatServicios.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumeroServicio", "SRV-T21" }, { "cmbLenguaje", "es" },
                { "txtName", "Maniobras de prueba T21" }, { "txtDescripcionEs", "Maniobras de descarga T21" }, { "cmbAnexo", "10302" },
                { "cmbClasificacion", "0" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CatService WHERE ServiceNumber = 'SRV-T21'" +
                " AND Name = 'Maniobras de prueba T21' AND IdAnnex = 10302")));
            c.Get("/Formas/CatServicios.aspx");
            c.Post(new Dictionary<string, string> { { "txtName", "de prueba T21" }, { "chkActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("SRV-T21", c.Html);
            Assert.DoesNotContain("SRV-MAN", c.Html);
        }

        [Fact]
        public void AirCarrierIsAddedFromATransportDocumentAndFound()
        {
            Scalar("DELETE FROM ST_Carrier3 WHERE NombreCorto = 'AIRT21'");
            var c = new SiteClient(site);
            c.Get("/Formas/DocumentoTransporte.aspx?IdTipoTransporte=210401");
            Assert.Contains("Pop_AddCarrier3.aspx?controlClientId=", c.Html);
            var carrier = new Dictionary<string, string> { { "lblName", "Carga Aerea T21" }, { "lblShortName", "AIRT21" },
                { "lblUrlPage", "www.t21.example.mx" }, { "Apply", "Aplicar" } };
            c.Get("/WEB/Forms/Pop_AddCarrier3.aspx?controlClientId=x");
            c.Post(carrier);
            Assert.Equal(210401L, System.Convert.ToInt64(Scalar("SELECT Tipo FROM ST_Carrier3 WHERE NombreCorto = 'AIRT21' AND Nombre = 'Carga Aerea T21'")));
            c.Get("/WEB/Forms/Pop_SearchCarrier3.aspx?controlClientId=x");
            Assert.Contains("AIRT21", c.Html);
            Assert.DoesNotContain("MAERSK", c.Html);
            c.Get("/WEB/Forms/Pop_AddCarrier3.aspx?controlClientId=x");
            c.Post(carrier);
            Assert.Contains("Already Carrier 3 Exist", c.Html);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Carrier3 WHERE NombreCorto = 'AIRT21'")));
        }
    }
}
