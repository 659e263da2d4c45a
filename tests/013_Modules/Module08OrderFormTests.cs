// Module 08: the order form ConsultaOrdenesCompra's New opens (Formas/OrdenesCompra.aspx?TipoOrden=C&TypeMenu=774), in
// English: a purchase order typed (supplier, number, dates, currency, payment terms) is stored through
// clsOrdenesCompra.Aplicar, a line of a part (as ConsultarParteOC hands it back) through AplicaDetalleOrdenCompra, the same
// item number again is refused with the code's message (VerificaItem), the line is removed through BorraDetalleOrdenCompra,
// and the order's link (TipoOrden=C&IdOrden=N) shows it as DetalleOrdenCompra does.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module08OrderFormTests
    {
        readonly SiteFixture site;

        public Module08OrderFormTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void TheOrderFormStoresAnOrderAndItsLines()
        {
            string number = "OC-T" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/OrdenesCompra.aspx?TipoOrden=C&TypeMenu=774");
            c.Post(new Dictionary<string, string> { { "cmbProveedor", "9001" }, { "txtNumeroOrden", number }, { "txtFechaCreacion", "12/01/2026" },
                { "txtFechaEntrega", "12/20/2026" }, { "cmbMoneda", "1902" }, { "txtObservaciones", "Form test" }, { "btnGuardar", "Guardar" } });
            object id = Scalar("SELECT IdOrden FROM ST_OrdenCompra WHERE NumeroOrden = '" + number + "' AND IdProveedor = 9001 AND IdMoneda = 1902"
                + " AND DATE(FechaOrden) = '2026-12-01' AND DATE(FechaEntrega) = '2026-12-20' AND Tipo = 'P'");
            Assert.NotNull(id);

            // the part ConsultarParteOC (win=OC) hands back: part 9001, item 10 as the form proposes it
            Assert.Contains("value=\"10\"", c.Html);
            c.Post(new Dictionary<string, string> { { "txtIdParte", "9001" }, { "txtNumeroParte", "PN-1001" }, { "txtCantidad", "25" },
                { "txtPrecioUnitario", "3.5" }, { "btnAgregar", "Add" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartesXOrdenCompra WHERE IdOrden = " + id
                + " AND Item = 10 AND IdParte = 9001 AND CantidadUMC = 25 AND PrecioUnitario = 3.5")));

            // item 10 again: refused with the code's message, nothing stored
            c.Post(new Dictionary<string, string> { { "txtItem", "10" }, { "txtIdParte", "9002" }, { "txtCantidad", "5" }, { "btnAgregar", "Add" } });
            Assert.Contains("The item number is repeated", c.Html);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartesXOrdenCompra WHERE IdOrden = " + id)));

            // the order's link shows it with its line
            var v = new SiteClient(site, culture: "en-US");
            v.Get("/Formas/OrdenesCompra.aspx?TipoOrden=C&IdOrden=" + id);
            Assert.Contains(number, v.Html);
            Assert.Contains("Form test", v.Html);

            // the line removed
            c.Post(new Dictionary<string, string>(), Regex.Match(c.Html, "__doPostBack\\((?:'|&#39;)([\\w$]*grdDetalle\\$ctl\\d+\\$ctl\\d+)").Groups[1].Value);
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartesXOrdenCompra WHERE IdOrden = " + id)));
        }
    }
}
