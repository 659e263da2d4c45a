// Module 07 (parts, BOM, tariff classification and units) through the running site: a supplier's part typed into the
// part's suppliers page is kept with its fraction and listed by the parts-by-fraction report; an element added to a
// model's bill of materials is kept and shown in its tree; a part added through the part form (ConsultarPartes' "New") is
// found by the part search; a service added through it keeps its annex and transport mode; a fraction changed on the part
// form is listed by the part's HTS history; an empty part search gives the page's own message; the parts and models
// report, picked on the reports page, lists the seeded parts as filtered.
using System.Collections.Generic;
using System.Net;
using System.Threading;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module07PartsTests
    {
        const string P = "ctl00$ContentPlaceHolder1$"; // the master page's naming of the content controls
        readonly SiteFixture site;

        public Module07PartsTests(SiteFixture site)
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

        [Fact]
        public void SupplierPartIsKeptWithItsFractionAndListedByFraction()
        {
            Scalar("DELETE FROM GT_PartesProveedor WHERE IdParte = 70702 AND IdEntidad = 9002");
            var c = new SiteClient(site);
            c.Get("/Forms/PartesProveedor.aspx?Tipo=Parte&IdParte=70702&TipoVentana=M");
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "9002" } }, "ConsultarEntidad1"); // the supplier the entities popup gives back
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" }, { "txtParteProveedor", "PI-NUT-07" },
                { "txtFraccion", "73181699" }, { "cmbPaises", "193" }, { "cmbUMC", "70701" }, { "txtWeight", "0.2" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("73181699", Scalar("SELECT Fraccion FROM GT_PartesProveedor WHERE IdParte = 70702 AND NumeroParteProveedor = 'PI-NUT-07'"));

            c.Get("/Forms/PartesProveedor.aspx?Tipo=Parte&IdParte=70702&TipoVentana=M"); // the part's suppliers, opened again
            Assert.Contains("PI-NUT-07", c.Html);

            c.Get("/Forms/PartesFraccion.aspx");
            c.Post(new Dictionary<string, string> { { "txtFraccion", "73181699" }, { "cmbPaisExpo", "-1" }, { "cmbPaisImpo", "-1" },
                { "cmbPaisOrigen", "-1" }, { "cmbVer", "1" }, { "btnAceptar", "x" } }); // the lists as they open: any country
            Assert.Contains("PI-NUT-07", c.Html);
        }

        // #197 item 1: what the part's suppliers page is given for a customer's model (CN-ENS-0703) is stored and read back
        // when the row is picked again: measures, weight, SOLMEREN, REV, status, supplier data, certificate, eligibility,
        // special program, days before notice, transport type, equipment and buyer (before: none kept, all blank again)
        [Fact]
        public void ASupplierPartsFieldsAreKeptAndReadBackWhenItIsPickedAgain()
        {
            Scalar("UPDATE GT_PartesProveedor SET Alto = NULL, Peso = NULL, SOLMEREN = NULL, REV = NULL, Status = NULL, SupplierData = NULL, "
                + "CertificateNumber = NULL, EligibilityStartDate = NULL, IdSpecialProgram = NULL, DaysNotification = NULL, TransportType = NULL, "
                + "IdEquipment = NULL WHERE IdParteProveedor = 70701");
            Scalar("DELETE FROM ST_PartXBuyer WHERE IdParteProveedor = 70701");
            const string page = "/Forms/PartesProveedor.aspx?TipoVentana=M&Tipo=Modelo&IdParte=70703";
            string row = "grdPartesProveedores$ctl01$ctl00"; // the row's select link
            var c = new SiteClient(site);
            c.Get(page);
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, row);
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" }, { "cmbUMC", "70703" }, { "txtHeight", "12.5" }, { "txtWeight", "2.75" },
                { "txtSOLMEREN", "SOL-T07" }, { "txtREV", "B2" }, { "txtStatus", "Liberado" }, { "txtSupplierData", "Lote minimo 100" },
                { "txtCertificateNumber", "CERT-T07" }, { "txtEligibilityStartDate", "15/01/2026" }, { "ddlSpecialProgram", "70751" }, { "txtDays", "5" },
                { "cmbTransport", "4" }, { "cmbEquipment", "10312" }, { "txtAutoCompBuyer$txtAutoCompleteAdd", "Administrador SupplyTrack" },
                { "txtAutoCompBuyer$hfdId", "admin" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("12.5|2.75|SOL-T07|B2|Liberado|Lote minimo 100|CERT-T07|2026-01-15|70751|5|4|10312|admin", System.Convert.ToString(Scalar(
                "SELECT CONCAT_WS('|', pp.Alto, pp.Peso, pp.SOLMEREN, pp.REV, pp.Status, pp.SupplierData, pp.CertificateNumber, DATE(pp.EligibilityStartDate), "
                + "pp.IdSpecialProgram, pp.DaysNotification, pp.TransportType, pp.IdEquipment, b.Login) FROM GT_PartesProveedor pp "
                + "LEFT JOIN ST_PartXBuyer b ON b.IdParteProveedor = pp.IdParteProveedor WHERE pp.IdParteProveedor = 70701")));

            c.Get(page); // opened again, the row picked: the form shows what was given
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, row);
            foreach (string value in new[] { "12.5", "2.75", "SOL-T07", "B2", "Liberado", "Lote minimo 100", "CERT-T07", "15/01/2026", "5", "Administrador SupplyTrack" })
                Assert.Contains("value=\"" + value + "\"", c.Html);
            foreach (var list in new Dictionary<string, string> { { "ddlSpecialProgram", "70751" }, { "cmbTransport", "4" }, { "cmbEquipment", "10312" } })
                Assert.Matches("<option selected=\"selected\" value=\"" + list.Value + "\">", System.Text.RegularExpressions.Regex.Match(c.Html,
                    "<select[^>]*\\$" + list.Key + "\".*?</select>", System.Text.RegularExpressions.RegexOptions.Singleline).Value);
        }

        [Fact]
        public void ElementAddedToTheBillOfMaterialsIsKeptAndShown()
        {
            Scalar("DELETE FROM MaterialStructure WHERE IdPartModelParent = 70703 AND IdPartModel = 70704");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_BillOfMaterials.aspx");
            c.Post(new Dictionary<string, string> { { P + "txtModel$txtAutoCompleteAdd", "M07-ENSAMBLE" }, { P + "txtModel$hfdId", "70703" },
                { "__EVENTARGUMENT", "Select" } }, P + "txtModel"); // the model picked in its autocomplete
            c.Post(new Dictionary<string, string> { { "btnSearch", "x" } });
            c.Post(new Dictionary<string, string> { { "btnNewChild", "x" } });
            c.Post(new Dictionary<string, string> { { P + "txtMaterial$txtAutoCompleteAdd", "P07-ARANDELA" }, { P + "txtMaterial$hfdId", "70704" },
                { "txtStartDate", "01/02/2026" }, { "txtRequiredQty", "4" }, { "txtScrapQty", "0" }, { "txtWasteQty", "0.5" }, { "btnApply", "x" } });
            Assert.Contains("P07-ARANDELA", c.Html);
            Assert.Equal(4m, (decimal)Scalar("SELECT RequiredQty FROM MaterialStructure WHERE IdPartModelParent = 70703 AND IdPartModel = 70704"));
        }

        [Fact]
        public void PartAddedThroughThePartFormIsFoundBySearch()
        {
            Scalar("DELETE FROM Parte WHERE NumeroParteCompania = 'P07-BUJE'");
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPartes.aspx");
            c.Post(new Dictionary<string, string> { { "radTipo", "P" }, { "ButtonNuevo", "x" } }); // to Partes.aspx?Tipo=P&IdParte=-1
            c.Post(new Dictionary<string, string> { { "txtNumeroParte", "P07-BUJE" }, { "txtDescripcionEspanol", "Buje de bronce 1/2" },
                { "txtDescripcionIngles", "Bronze bushing 1/2" }, { "cmbUMP", "70703" }, { "cmbPaises", "193" }, { "txtFraccion", "73181599" },
                { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("73181599", Scalar("SELECT Fraccion FROM Parte WHERE NumeroParteCompania = 'P07-BUJE' AND Tipo = 'P' AND Activo = 1"));

            c.Get("/Formas/ConsultarPartes.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumeroParte", "P07-BUJE" }, { "btnBusqueda", "x" } });
            Assert.Contains("Buje de bronce 1/2", c.Html);
        }

        [Fact]
        public void ServiceAddedThroughThePartFormKeepsItsAnnexAndTransportMode()
        {
            Scalar("DELETE FROM CatService WHERE ServiceNumber = 'S07-FLETE'");
            Scalar("DELETE FROM Parte WHERE NumeroParteCompania = 'S07-FLETE'");
            var c = new SiteClient(site);
            c.Get("/Formas/Partes.aspx?IdParte=-1&Tipo=S"); // as ConsultarPartes' "New" opens a service
            Assert.Contains("value=\"210401\">", c.Html); // the transport modes are the transport types (Aéreo), as routes and documents hold them
            c.Post(new Dictionary<string, string> { { "txtNumeroParte", "S07-FLETE" }, { "txtDescripcionEspanol", "Flete aereo" },
                { "txtDescripcionIngles", "Air freight" }, { "txtName", "Flete" }, { "cmbAnexoServicio", "10302" }, { "cmbClasificacion", "1" },
                { "cmbTipoTransporte", "210401" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("10302/210401", Scalar("SELECT CONCAT(s.IdAnnex, '/', s.IdTransportMode) FROM CatService s WHERE s.ServiceNumber = 'S07-FLETE'"));
            Assert.Equal(10302, Scalar("SELECT IdAnexo FROM Parte WHERE NumeroParteCompania = 'S07-FLETE' AND Tipo = 'S'"));
        }

        [Fact]
        public void FractionChangedOnThePartFormIsListedByItsHistory()
        {
            Scalar("UPDATE Parte SET Fraccion = NULL, IdPais = NULL WHERE IdParte = 70704");
            Scalar("DELETE FROM RelMaterialHTSCode WHERE IdPartModel = 70704");
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPartes.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumeroParte", "P07-ARANDELA" }, { "btnBusqueda", "x" } });
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, "grdPartes$ctl01$ctl00"); // the part picked: its form
            c.Post(new Dictionary<string, string> { { "cmbPaises", "193" } }, "cmbPaises"); // the country picked (the form shows its fraction)
            c.Post(new Dictionary<string, string> { { "txtDescripcionIngles", "Flat washer 1/4" }, { "cmbUMP", "70703" },
                { "txtFraccion", "73181599" }, { "btnAplicar", "Aplicar" } }); // the English description and unit the form requires
            Assert.Equal("73181599", Scalar("SELECT Fraccion FROM Parte WHERE IdParte = 70704"));

            c.Get("/WEB/Forms/Pop_HistoricHTS.aspx?IdPart=70704"); // as the form's HTS history button opens it
            Assert.Contains("73181599", c.Html);
        }

        [Fact]
        public void PartsAndModelsReportFromTheReportsPageListsTheSeededParts()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Reportes.aspx");
            c.Post(new Dictionary<string, string> { { "cmbModulos", "25" } }, "cmbModulos");
            c.Post(new Dictionary<string, string> { { "cmbReportes", "75" } }, "cmbReportes"); // to WEB/Reports/PartsModelsReport.aspx
            c.Post(new Dictionary<string, string> { { "rblMaterial", "P" }, { "txtMaterialNumber", "P07-T" }, { "ddlTUM", "70701" },
                { "txtAmericanHTS", "7318" }, { "rblFormats", "PDF" }, { "btnGenerate", "Generate report" } });
            Assert.Contains("PartsModelsReport.rdlc", c.Html);
            Assert.Contains("<field name=\"MaterialNumber\">P07-TORNILLO</field>", c.Html);
            Assert.Contains("<field name=\"AmericanHTSCode\">7318152065</field>", c.Html);
            Assert.DoesNotContain("P07-TUERCA", c.Html);
        }

        [Fact]
        public void EmptyPartSearchGivesThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPartes.aspx");
            c.Post(new Dictionary<string, string> { { "btnBusqueda", "x" } });
            Assert.Matches("id=\"cusError\"[^>]*>[^<]+<", c.Html);
            Assert.DoesNotContain("P07-TORNILLO", c.Html);
        }


        [Fact]
        public void ASupplierValidatedInThePartSearchListsOnlyItsParts()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPartes.aspx");
            c.Post(new Dictionary<string, string> { { "txtProveedor", "PROV001" }, { "btnValidarProveedor", "Validar proveedor" } });
            Assert.Contains("PROV001 / Aceros del Norte, S.A. de C.V.", c.Html); // before: "La entidad no existe." (looked up as a customer)
            c.Post(new Dictionary<string, string> { { "btnBusqueda", "Buscar" } });
            Assert.Contains("P55200-BRIDA", c.Html); // a part of PROV001 (GT_PartesProveedor of 9001: MP-902, P52-LAMINA, P54700-BUJE, P55200-BRIDA)
            Assert.DoesNotContain("CAB-200", c.Html); // a part of none of its supplier links (before: every part listed)
        }

        [Fact]
        public void ASeededPartOpensWithItsUnitAndIsStoredWithIt()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Partes.aspx?IdParte=54501&Tipo=P");
            Assert.Matches("<option selected=\"selected\" value=\"70701\">", c.Html);     // KG - Kilogramo, the part's unit
            c.Post(new Dictionary<string, string> { { "txtDescripcionEspanol", "Lámina de acero rolada T07" },
                { "txtDescripcionIngles", "Rolled steel sheet" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("Lámina de acero rolada T07,70701,70701", System.Convert.ToString(Scalar(
                "SELECT CONCAT(DescParte, ',', IdUMP, ',', IdUMC) FROM Parte WHERE IdParte = 54501")));
        }

        // #229 item 3: the part form's Group list shows each group by its description in the user's language (the seeded MP,
        // "Materia prima" / "Raw material"; before: every entry blank)
        [Fact]
        public void ThePartFormsGroupListShowsTheGroupsDescriptions()
        {
            foreach (var culture in new[] { new[] { "es-MX", "Materia prima" }, new[] { "en-US", "Raw material" } })
            {
                var c = new SiteClient(site, culture: culture[0]);
                c.Get("/Formas/Partes.aspx?IdParte=54501&Tipo=P");
                Assert.Contains("value=\"1\">" + culture[1] + "</option>", System.Text.RegularExpressions.Regex.Match(c.Html,
                    "<select[^>]*ddlGroup.*?</select>", System.Text.RegularExpressions.RegexOptions.Singleline).Value);
            }
        }

        // #243 item 6: a part given a material group on the part form (Producto terminado, 2) is listed among that group's
        // materials on Pag_GroupMassUpdate (the group the form keeps is the one the group's statements read)
        [Fact]
        public void APartGivenAGroupOnThePartFormIsListedUnderItByTheGroupMassUpdate()
        {
            Scalar("UPDATE Parte SET Grupo = NULL WHERE IdParte = 54501");
            try
            {
                var c = new SiteClient(site);
                c.Get("/Formas/Partes.aspx?IdParte=54501&Tipo=P");
                c.Post(new Dictionary<string, string> { { "txtDescripcionEspanol", "Lámina de acero rolada" },
                    { "txtDescripcionIngles", "Rolled steel sheet" }, { "ddlGroup", "2" }, { "btnAplicar", "Aplicar" } });
                Assert.Equal(2, System.Convert.ToInt32(Scalar("SELECT Grupo FROM Parte WHERE IdParte = 54501")));
                c.Get("/WEB/Forms/Pag_GroupMassUpdate.aspx");
                c.Post(new Dictionary<string, string> { { "ddlGroup", "2" } }, "ddlGroup");
                Assert.Contains("MP-54501", c.Html);
            }
            finally
            {
                Scalar("UPDATE Parte SET Grupo = NULL WHERE IdParte = 54501");
            }
        }

        // a project typed in the part's Proyectos window is stored and the part's list is refilled with it chosen, without a reload
        [Fact]
        public void AProjectTypedInThePartsCatalogueWindowIsListedAndChosenAtOnce()
        {
            Scalar("DELETE FROM GT_CATALOGOS WHERE IdDominio = 30 AND Nombre = 'Proyecto Cobre 07'");
            var c = new SiteClient(site);
            c.Get("/Formas/Partes.aspx?IdParte=70701&Tipo=P");
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, "btnProyectos"); // the "Proyectos" window (an input button's server click)
            c.Post(new Dictionary<string, string> { { "__EVENTTARGET", "" }, { "txtNomCatEs", "Proyecto Cobre 07" }, { "txtNomCatEn", "Copper project 07" },
                { "txtDesCatEs", "Proyecto de cobre" }, { "txtDesCatEn", "Copper project" }, { "btnOK", "OK" } });
            var id = Scalar("SELECT IdCatalogo FROM GT_CATALOGOS WHERE IdDominio = 30 AND Nombre = 'Proyecto Cobre 07' AND Name = 'Copper project 07'");
            Assert.NotNull(id);
            // the part's list is refilled and shows the new project chosen, without a reload
            Assert.Matches("<option[^>]*selected=\"selected\"[^>]*value=\"" + id + "\"|<option[^>]*value=\"" + id + "\"[^>]*selected=\"selected\"",
                System.Text.RegularExpressions.Regex.Match(c.Html, "<select[^>]*cmbProyectos.*?</select>", System.Text.RegularExpressions.RegexOptions.Singleline).Value);
            Scalar("DELETE FROM GT_CATALOGOS WHERE IdCatalogo = " + id);
        }

        // #220 item 4: the task TaskUpdateUMTFromTarifa, added on Pag_TaskEdit and run by Pag_TaskExecute, gives a part with a fraction
        // and no tariff unit the unit of its fraction's UMT in tariff@ccess (the tariff stand-in at Web.config's swFraccionesSoap)
        [Fact]
        public void TheTariffUnitTaskGivesAPartWithoutOneTheUnitOfItsFraction()
        {
            Scalar("DELETE FROM GT_PartesUMT WHERE IdParte = 70702"); // P07-TUERCA, fraction 73181699
            Scalar("DELETE FROM Tasks WHERE TaskData = 'module 07 test'");
            new Thread(() => { try { Tariff.Server.Program.Main(new[] { "--port", "8083" }); } catch (System.Exception) { } }) { IsBackground = true }.Start(); // one already listening there answers as well
            for (int i = 0; ; i++)
                try { new WebClient().UploadString("http://127.0.0.1:8083/TariffServer/Load", "{\"fracciones\":[{\"Fraccion\":\"73181699\",\"UMT\":\"6\"}]}"); break; }
                catch (WebException) when (i < 20) { Thread.Sleep(500); }
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TaskEdit.aspx");
            c.Post(new Dictionary<string, string> { { "valTaskCode", "TaskUpdateUMTFromTarifa" }, { "valTaskData", "module 07 test" },
                { "valAdditionAmount$textbox", "1" }, { "valAdditionUnit", "DAY" }, { "valRecoverySeconds$textbox", "0" }, { "btnApply", "Apply" } });
            c.Get("/WEB/Forms/Pag_TaskExecute.aspx?IdTask=" + Scalar("SELECT IdTask FROM Tasks WHERE TaskData = 'module 07 test'"));
            Assert.Contains("Task code: TaskUpdateUMTFromTarifa", c.Html);
            Assert.DoesNotContain("Unknown task code", c.Html);
            Assert.Equal(70703, Scalar("SELECT IdUMT FROM GT_PartesUMT WHERE IdParte = 70702")); // PZ: the unit of UMT 6 (Annex 22's Pieza)
        }
    }
}
