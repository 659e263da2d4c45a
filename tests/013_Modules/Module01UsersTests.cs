// Module 01 (users, rights and sign-in) through the running site: an administrator grants a profile a right in
// Accesos and a user of that profile then finds its menu option and opens the page (before, the no-access page); a
// stored user edited in Accesos takes the new description and language (before, refused as a duplicate email); a
// recipient already in a distribution list is refused with the page's own message; a user changes his password and
// signs in with the new one; SignInG signs the seeded user in by his password and refuses a wrong one; Pag_UnblockOperation
// lists each document type once, and its purchase order finds the locks stored under POR.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// The Site collection shares one SiteFixture, passed to the constructor, and runs its tests
    /// one after another, since they change the same seeded rows.
    /// </summary>
    [Collection("Site")]
    public class Module01UsersTests
    {
        /// <summary>
        /// SiteClient signs in with the stored hash, not the password; AChangedPasswordSignsIn puts
        /// this hash back at its end so the other tests still sign in.
        /// </summary>
        const string Operador = "operador", OperadorHash = "7D58EAD075C637387A83C1D6F3E95975AF4DA8E0"; // "operador1" (01-users.sql)
        readonly SiteFixture site;

        public Module01UsersTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection to SiteFixture.Db for each statement and returns the first column
        /// of the first row; callers that delete or update ignore the result.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void GrantedRightShowsTheMenuOptionAndOpensThePage()
        {
            // Removing the grant first makes the test start from no access, whatever an earlier
            // run left; the admin steps below give back this same group and object.
            Scalar("DELETE FROM GT_OBJECTSXGROUPS WHERE IdGroup = 2 AND IdObject = 843");
            var user = new SiteClient(site, Operador, OperadorHash);
            // Before the grant, the menu has no link to the page, and opening it directly ends on
            // the no-access page.
            Assert.DoesNotContain("Pag_Permissions.aspx", user.Html);
            user.Get("/WEB/Forms/Pag_Permissions.aspx");
            Assert.Contains("noacceso.aspx", user.Url);

            // the administrator: Perfiles, the profile "Operaciones" (its row), the page "Permisos" (843), add
            var admin = new SiteClient(site);
            admin.Get("/Forms/Accesos.aspx");
            admin.Post(new Dictionary<string, string> { { "rbList", "Grupos" } }, "rbList");
            Assert.Contains("Operaciones", admin.Html);
            // The regex takes the one table row whose cell text is exactly Operaciones without
            // crossing a closing tr, so the control found next belongs to that row.
            string row = System.Text.RegularExpressions.Regex.Match(admin.Html, "<tr(?:(?!</tr>).)*>Operaciones<(?:(?!</tr>).)*</tr>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            // The row's control is posted as the event target to select the profile; its numbered
            // ctl segment depends on the row's position, hence the regex instead of a fixed name.
            admin.Post(new Dictionary<string, string>(), System.Text.RegularExpressions.Regex.Match(row, "ctl00\\$ContentPlaceHolder1\\$grdItems\\$ctl\\d+\\$ctl00").Value);
            // As a browser would: the object list posts back on its own, then the + button posts
            // with both lists set to 843.
            admin.Post(new Dictionary<string, string> { { "dropObjetos", "843" } }, "dropObjetos");
            admin.Post(new Dictionary<string, string> { { "dropObjetos", "843" }, { "lstObjetos", "843" }, { "btnAgregaObjeto", "+" } });
            // One grant row afterwards also shows the add stored it once.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_OBJECTSXGROUPS WHERE IdGroup = 2 AND IdObject = 843")));

            // A new client signs in again, so its menu is built from the rights as they now stand.
            user = new SiteClient(site, Operador, OperadorHash);
            Assert.Contains("/WEB/Forms/Pag_Permissions.aspx", user.Html);
            user.Get("/WEB/Forms/Pag_Permissions.aspx");
            Assert.DoesNotContain("noacceso.aspx", user.Url);
            // The search with (---) as the entity must list SE-PP-0101, so the page works past its
            // first load, not only opens.
            user.Post(new Dictionary<string, string> { { "ddlEntityGrants", "(---)" }, { "btnSearch", "Search" } });
            Assert.Contains("SE-PP-0101", user.Html);
        }

        [Fact]
        public void AUserAndAProfileTypedInAccesosAreStoredAndListed()
        {
            // Clears the user's profile and entity links before the user, and the AUD01 profile,
            // so a rerun starts without them.
            Scalar("DELETE FROM GT_USERSXGROUPS WHERE Login = 'usuario01'; DELETE FROM GT_USUARIOSXENTIDADES WHERE Login = 'usuario01'; "
                + "DELETE FROM GT_USERS WHERE Login = 'usuario01'; DELETE FROM GT_GROUPS WHERE Code = 'AUD01'");
            var admin = new SiteClient(site);
            admin.Get("/Forms/Accesos.aspx");
            admin.Post(new Dictionary<string, string> { { "btnAplicar", "Nuevo" } });
            admin.Post(new Dictionary<string, string> { { "txtNombreGrid", "usuario01" }, { "txtEmailGrid", "usuario01@127.0.0.1" },
                { "txtDescripcionGrid", "Usuario del modulo 01" }, { "cboIdiomaNotificacion", "es" }, { "Actualizar", "ok" } });
            // stored inactive, as the page's insert asks (AplicaUsuarios' activo), then activated as the grid's button does
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_USERS WHERE Login = 'usuario01' AND Active = 0")));
            // The activation is done in SQL; only after it is the new user's email expected in the
            // listing.
            Scalar("UPDATE GT_USERS SET Active = 1 WHERE Login = 'usuario01'");
            admin.Get("/Forms/Accesos.aspx");
            Assert.Contains("usuario01@127.0.0.1", admin.Html);

            // Switching rbList to Grupos before Nuevo makes the same name and description boxes
            // feed a profile, with its English name, description and code.
            admin.Post(new Dictionary<string, string> { { "rbList", "Grupos" } }, "rbList");
            admin.Post(new Dictionary<string, string> { { "btnAplicar", "Nuevo" } });
            admin.Post(new Dictionary<string, string> { { "txtNombreGrid", "Auditores" }, { "txtDescripcionGrid", "Perfil de auditoria" },
                { "txtNombreGridEn", "Auditors" }, { "txtDescripcionGridEn", "Audit profile" }, { "txtCodeGrid", "AUD01" }, { "Actualizar", "ok" } });
            Assert.Equal("Auditores", Scalar("SELECT Nombre FROM GT_GROUPS WHERE Code = 'AUD01'"));
            // A fresh Get and switch to Grupos read the listing from the store, not from the
            // postback's own grid.
            admin.Get("/Forms/Accesos.aspx");
            admin.Post(new Dictionary<string, string> { { "rbList", "Grupos" } }, "rbList");
            Assert.Contains("Perfil de auditoria", admin.Html);
        }

        [Fact]
        public void AStoredUserEditedInAccesosKeepsItsLoginAndTakesTheChange()
        {
            // Puts the seeded user's description and language back to known values, since the edit
            // below changes them and the last line restores them.
            Scalar("UPDATE GT_USERS SET UserName = 'Juan Perez Operaciones', IdiomaNotificacion = 'es' WHERE Login = 'jperez'");
            var admin = new SiteClient(site);
            admin.Get("/Forms/Accesos.aspx");
            // The row is found by the user's email, and its btnEdit is posted by the full name
            // read from that row.
            string row = System.Text.RegularExpressions.Regex.Match(admin.Html, "<tr(?:(?!</tr>).)*>jperez@127.0.0.1<(?:(?!</tr>).)*</tr>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            admin.Post(new Dictionary<string, string> { { System.Text.RegularExpressions.Regex.Match(row, "name=\"([^\"]*\\$btnEdit)\"").Groups[1].Value, "..." } });
            // Only the description and language change; the page must not count the user's own
            // email as a duplicate, and the email must still belong to one row.
            admin.Post(new Dictionary<string, string> { { "txtDescripcionGrid", "Juan Perez Aduanas" }, { "cboIdiomaNotificacion", "en" }, { "Actualizar", "ok" } });
            Assert.DoesNotContain("Email duplicate", admin.Html);
            Assert.Equal("Juan Perez Aduanas", Scalar("SELECT UserName FROM GT_USERS WHERE Login = 'jperez'"));
            Assert.Equal("en", Scalar("SELECT IdiomaNotificacion FROM GT_USERS WHERE Login = 'jperez'"));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_USERS WHERE Email = 'jperez@127.0.0.1'")));
            admin.Get("/Forms/Accesos.aspx");
            Assert.Contains("Juan Perez Aduanas", admin.Html);
            // Restores the description and language so later runs find the seed as it was.
            Scalar("UPDATE GT_USERS SET UserName = 'Juan Perez Operaciones', IdiomaNotificacion = 'es' WHERE Login = 'jperez'");
        }

        [Fact]
        public void ARecipientAlreadyInTheListIsRefused()
        {
            var admin = new SiteClient(site);
            // Distribution list 10101 already holds the admin user, shown by name and address.
            admin.Get("/WEB/Forms/Pag_DistributionList.aspx?IdDistributionList=10101");
            Assert.Contains("Administrador SupplyTrack (admin@127.0.0.1)", admin.Html);
            admin.Post(new Dictionary<string, string> { { "txtAutoCompl", "admin@127.0.0.1" }, { "btnAddItem", "+" } });
            // Group 1 is the text of lblMessage, so the address must be in the message itself; one
            // row for the login means nothing was added.
            Assert.Contains("admin@127.0.0.1", System.Text.RegularExpressions.Regex.Match(admin.Html, "lblMessage\"[^>]*>([^<]*)<").Groups[1].Value);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_DistributionItem WHERE IdDistributionList = 10101 AND RecipientLogin = 'admin'")));
        }

        [Fact]
        public void AChangedPasswordSignsIn()
        {
            // Resets the hash first, so a run that stopped after changing the password does not
            // break the sign-in below.
            Scalar("UPDATE GT_USERS SET PasswordHash = '" + OperadorHash + "' WHERE Login = 'operador'");
            var user = new SiteClient(site, Operador, OperadorHash);
            user.Get("/Forms/CambiarPassword.aspx");
            // The current password is typed in clear, and the new one twice, the second time in
            // txtRPwdNuevo.
            user.Post(new Dictionary<string, string> { { "txtPwdActual", "operador1" }, { "txtPwdNuevo", "operador2" }, { "txtRPwdNuevo", "operador2" }, { "btnAplicar", "Aplicar" } });
            const string newHash = "77D973240279B28D87E6D4C422CECA964860368F"; // PasswordTool.CreatePasswordHash("operador2", "SupplyTrackSalt")
            Assert.Equal(newHash, Scalar("SELECT PasswordHash FROM GT_USERS WHERE Login = 'operador'"));
            // The new hash reaches the welcome page and the old one ends on SignIn.aspx, so the
            // old password no longer works.
            Assert.Contains("Bienvenida.aspx", new SiteClient(site, Operador, newHash).Url);
            Assert.Contains("SignIn.aspx", new SiteClient(site, Operador, OperadorHash).Url);
            Scalar("UPDATE GT_USERS SET PasswordHash = '" + OperadorHash + "' WHERE Login = 'operador'");
        }

        [Fact]
        public void AProfileTypedInAccesosIsDeletedByItsXOnceConfirmedAndTheSystemProfileIsNot()
        {
            // Removes a DEL01 profile left by an earlier run, so the count after the insert is
            // exactly one.
            Scalar("DELETE FROM GT_GROUPS WHERE Code = 'DEL01'");
            var admin = new SiteClient(site);
            admin.Get("/Forms/Accesos.aspx");
            admin.Post(new Dictionary<string, string> { { "rbList", "Grupos" } }, "rbList");
            // the grid posts back in full (its X's confirm is a startup script, which a partial postback does not render)
            Assert.Contains("['ctl00$ContentPlaceHolder1$grdItems']", admin.Html);
            admin.Post(new Dictionary<string, string> { { "btnAplicar", "Nuevo" } });
            admin.Post(new Dictionary<string, string> { { "txtNombreGrid", "Borrable" }, { "txtDescripcionGrid", "Perfil a borrar" },
                { "txtNombreGridEn", "Deletable" }, { "txtDescripcionGridEn", "Profile to delete" }, { "txtCodeGrid", "DEL01" }, { "Actualizar", "ok" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_GROUPS WHERE Code = 'DEL01'")));

            // the system profile "Empresa" (1): its X, the confirm accepted, refused with the page's message
            admin.Get("/Forms/Accesos.aspx");
            admin.Post(new Dictionary<string, string> { { "rbList", "Grupos" } }, "rbList");
            // PressXAndConfirm posts the confirm's answer, so the refusal comes from the server,
            // not from a cancelled confirm.
            PressXAndConfirm(admin, "COMP");
            Assert.Contains("No se puede eliminar un perfil del sistema.", admin.Html);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_GROUPS WHERE IdGroup = 1")));

            // the profile typed: its X, the confirm accepted, deleted and no longer listed
            PressXAndConfirm(admin, "DEL01");
            // DEL01's row is looked up on the page the refusal returned, without a new Get.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_GROUPS WHERE Code = 'DEL01'")));
            Assert.DoesNotContain("Perfil a borrar", admin.Html);
        }

        /// <summary>
        /// Presses a profile's X and answers its confirm as the browser script would. The row is
        /// found by its code cell and its btnDelete posted by name. The answer must hold a confirm
        /// script whose accepted branch posts back Eliminar with the profile's id. That id is then
        /// posted as __EVENTARGUMENT with Eliminar as the event target.
        /// </summary>
        static void PressXAndConfirm(SiteClient admin, string code)
        {
            string row = System.Text.RegularExpressions.Regex.Match(admin.Html, "<tr(?:(?!</tr>).)*>" + code + "<(?:(?!</tr>).)*</tr>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            admin.Post(new Dictionary<string, string> { { System.Text.RegularExpressions.Regex.Match(row, "name=\"([^\"]*\\$btnDelete)\"").Groups[1].Value, "X" } });
            // The id is captured only where the postback follows Respuesta==true, so the delete
            // sits behind the confirm's answer.
            var confirm = System.Text.RegularExpressions.Regex.Match(admin.Html, "confirm\\('[^']*'\\);if \\(Respuesta==true\\)__doPostBack\\('Eliminar','(\\d+)'\\)");
            Assert.True(confirm.Success, "the X asks its confirm");
            admin.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", confirm.Groups[1].Value } }, "Eliminar");
        }

        [Fact]
        public void UnblockOperationListsEachDocumentTypeOnceAndItsPurchaseOrderFindsTheBlocks()
        {
            var admin = new SiteClient(site);
            admin.Get("/WEB/Forms/Pag_UnblockOperation.aspx");
            // HashSet.Add returns false on a repeat, so each option text must be new; the failure
            // message names the one listed twice.
            var names = new HashSet<string>();
            string select = System.Text.RegularExpressions.Regex.Match(admin.Html, "<select[^>]*cbmDocumentType.*?</select>", System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            foreach (System.Text.RegularExpressions.Match option in System.Text.RegularExpressions.Regex.Matches(select, "<option[^>]*>([^<]*)</option>"))
                Assert.True(names.Add(option.Groups[1].Value), option.Groups[1].Value + " listed twice");
            // The value of the option whose text is Orden de compra is posted as the dropdown's
            // own postback.
            admin.Post(new Dictionary<string, string> { { "cbmDocumentType", System.Text.RegularExpressions.Regex.Match(select, "value=\"([^\"]*)\">Orden de compra<").Groups[1].Value } }, "cbmDocumentType");
            Assert.Contains("OC-10101", admin.Html);
        }

        [Fact]
        public void SignInGSignsTheSeededUserInAndRefusesAWrongHash()
        {
            // SignInG hashes the password typed with the user's salt and checks it against GT_CheckPassword
            var refused = new SiteClient(site, "nobody", "x");
            // The client's own sign-in uses a login that does not exist, so any access that
            // follows comes from SignInG alone.
            refused.Get("/WEB/Public/SignInG.aspx?company=1&login=admin&hash=wrongpassword&auto=true");
            Assert.Contains("Invalid Credentials", refused.Html);
            // After the refusal a protected page still sends the client to SignIn.aspx, so the
            // wrong password left no signed-in session.
            refused.Get("/Formas/Bienvenida.aspx");
            Assert.Contains("SignIn.aspx", refused.Url);
            var user = new SiteClient(site, "nobody", "x");
            user.Get("/WEB/Public/SignInG.aspx?company=1&login=admin&hash=supplytrack&auto=true");
            Assert.Contains("Bienvenida.aspx", user.Url);
            // The second Get shows the sign-in holds for a later request, not just for the
            // redirect.
            user.Get("/Formas/Bienvenida.aspx");
            Assert.DoesNotContain("SignIn.aspx", user.Url);
        }
    }
}
