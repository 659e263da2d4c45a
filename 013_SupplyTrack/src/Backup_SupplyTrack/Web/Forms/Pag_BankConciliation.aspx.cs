/*
 * Lets a user look up a bank account and upload a comma-separated bank statement for it. The page
 * stores the file as a record plus one row per line, then lists and shows the stored statements.
 * btnConsultarCuenta_Click fills the hidden txtIdCuenta with the account id, and ParseFile reads
 * that id when a file is uploaded, so the lookup must come first. btnUpload_Click saves the file
 * to disk, and ParseFile then calls SaveBankConciliationFile, SaveBankConciliation and
 * LoadFileGrid in that order. Picking an account in ddlAccount lists its files, and a row command
 * on that list shows the file's lines through SelectedFile.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Delegates;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public class Pag_BankConciliation : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected Label lblMessage;
        protected HtmlInputHidden txtIdCuenta;
        protected HtmlInputText txtCuenta;
        protected Button btnConsultarCuenta;
        protected HtmlInputButton btnConsultarCuentas;
        protected RequiredFieldValidator reqCuenta;
        protected Label lblBanco;
        protected Label lblSucursal;
        protected Label lblRazonSocial;
        protected Label lblMoneda;
        protected FileUpload uplBankConcilitaion;
        protected Button btnUpload;
        protected Label FileExist;
        protected LinkButton lnkLayout;
        protected Label lblAccount;
        protected DropDownList ddlAccount;
        protected HtmlTable tblFiles;
        protected GridView grdUploadedFiles;
        protected HtmlTable tblBankStatement;
        protected Label lblBankGrid;
        protected Label lblPedimentoGrid;
        protected GridView grdBankStatement;
        protected CustomValidator cust;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Built on every request, postbacks included, because btnConsultarCuenta_Click reads
            // the not-found message from it; clearing lblMessage makes any message last for one
            // response only.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            lblMessage.Text = string.Empty;
            // The dropdown is filled only on the first load; view state keeps its items and
            // selection across later postbacks.
            if (!Page.IsPostBack)
            {
                var loginData = getLoginInfo();
                LoadAvailableAccounts();
            }
        }

        /// <summary>
        /// idFile comes from the grid's CommandArgument; Int32.Parse throws on null or non-numeric
        /// text, so the argument must hold the file id as digits.
        /// </summary>
        protected void SelectedFile(string idFile)
        {
            var loginData = getLoginInfo();
            IList<BankStatement> bankStatementFile = new List<BankStatement>();

            var objectFilter = new BankStatement();
            var functionality = new BankStatementBLL(loginData);
            objectFilter.IdFile = Int32.Parse(idFile);
            bankStatementFile = functionality.SelectBankStatementConciliation(objectFilter);

            grdBankStatement.DataSource = bankStatementFile;
            grdBankStatement.DataBind();

            tblBankStatement.Visible = true;
        }

        /// <summary>
        /// A placeholder with IdAccount -1 and text "----" is put at index 0 and selected, and
        /// ddlAccount_SelectedIndexChanged ignores index 0, so no grid loads until a real account
        /// is picked.
        /// </summary>
        protected void LoadAvailableAccounts()
        {
            var businessLogic = new BankStatementFileBLL(getLoginInfo());
            var accounts = businessLogic.SelectAvailableAccountsByEntity();
            var auxBankStatementFile = new BankStatementFile();
            auxBankStatementFile.IdAccount = -1;
            auxBankStatementFile.AccountName = "----";
            accounts.Insert(0, auxBankStatementFile);

            ddlAccount.DataSource = accounts;
            ddlAccount.DataBind();
            ddlAccount.SelectedValue = "-1";
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // GetFileName keeps only the bare name, which is used both for the duplicate check and
            // for the path on disk; with no file chosen it is empty and the click does nothing.
            var filename = Path.GetFileName(uplBankConcilitaion.FileName);
            if (filename != string.Empty)
            {
                FileExist.Text = string.Empty;

                var logic = new BankStatementFileBLL(getLoginInfo());
                // The name gets a leading backslash, the same form ParseFile stores, so a null
                // result means no earlier upload used this name.
                var TempBankStatementFile = logic.SelectNameFile("\\" + filename);
                if (TempBankStatementFile == null)
                {
                    String strOutputPath = String.Empty;

                    // The saved copy under the application's BankConciliation folder is what
                    // ParseFile reads back.
                    strOutputPath = Server.MapPath("~/BankConciliation/" + filename);
                    uplBankConcilitaion.SaveAs(strOutputPath);
                    ParseFile(strOutputPath);
                }
                else
                {
                    FileExist.Text = Resources.SupplyTrack.FileNameExist;
                }
            }
        }

        /// <summary>
        /// Shared by the upload, account-selection and paging paths; each one rebinds the list of
        /// files for the given account and makes its table visible.
        /// </summary>
        protected void LoadFileGrid(int idAccount)
        {
            var files = new BankStatementFileBLL(getLoginInfo());
            var filesView = files.SelectGrdBankStatementFile(idAccount);
            grdUploadedFiles.DataSource = filesView;
            grdUploadedFiles.DataBind();
            tblFiles.Visible = true;
        }

        protected void LoadBankStatementGrid(int idFile)
        {
        }

        /// <summary>
        /// The file record must be inserted first, because its returned id is stamped on every
        /// statement line; the grid is then refreshed for the same account.
        /// </summary>
        protected void ParseFile(string Ruta)
        {
            LoginInfo LoginData = getLoginInfo();
            if (!File.Exists(Ruta))
            {
                throw new Exception(Resources.SupplyTrack.FileNotExist);
            }

            StreamReader DatosArchivo = new StreamReader(Ruta);
            try
            {
                string FileName = "\\" + Path.GetFileName(Ruta);
                // The account comes from the hidden field set by the account lookup, not from
                // ddlAccount; if no lookup was done the field is empty and Int32.Parse throws a
                // FormatException.
                int CuentaBancaria = Int32.Parse(this.txtIdCuenta.Value);

                int idFile = SaveBankConciliationFile(FileName, CuentaBancaria);
                SaveBankConciliation(Ruta, idFile);
                LoadFileGrid(CuentaBancaria);
            }
            catch(SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each line needs at least eleven comma-separated fields: date, reference, description,
        /// transaction code, branch, deposit, withdrawal, balance, operation number, then two
        /// space-separated text fields. Each line is inserted as soon as it is parsed, so a bad
        /// line stops the loop, but the lines before it and the file record stay stored.
        /// </summary>
        protected void SaveBankConciliation(string RutaArchivo, int idFile)
        {
            var LoginData = getLoginInfo();
            StreamReader DatosArchivo = new StreamReader(RutaArchivo);
            string DatosLeidos;
            var bll = new BankStatementBLL(getLoginInfo());
            while ((DatosLeidos = DatosArchivo.ReadLine()) != null)
            {
                string RegistroLeido = DatosLeidos;
                string[] FieldsFile;
                FieldsFile = RegistroLeido.Split(',');
                BankStatement newBankStatement = new BankStatement();

                // The date is read as day/month/year and rebuilt as year/month/day before parsing,
                // so "dd/mm/yyyy" becomes "yyyy/mm/dd".
                newBankStatement.OperationDate = DateTime.Parse(FieldsFile[0].Split('/')[2] + "/" + FieldsFile[0].Split('/')[1] + "/" + FieldsFile[0].Split('/')[0]);
                // The reference is kept only when it parses to a positive number: "0" becomes
                // empty, and non-numeric text throws.
                newBankStatement.ReferenceNumber = Int32.Parse(FieldsFile[1]) > 0 ? FieldsFile[1] : string.Empty;
                newBankStatement.Description = FieldsFile[2];
                newBankStatement.TransactionCode = Int32.Parse(FieldsFile[3]);
                newBankStatement.BranchOffice = Int32.Parse(FieldsFile[4]);
                // An empty deposit or withdrawal column is stored as -1, so a missing amount can
                // be told apart from zero.
                newBankStatement.Deposits =  Decimal.Parse( FieldsFile[5] != string.Empty ? FieldsFile[5] : "-1");
                newBankStatement.Withdrawal = Decimal.Parse(FieldsFile[6] != string.Empty ? FieldsFile[6] : "-1");
                newBankStatement.Balance = Decimal.Parse(FieldsFile[7]);
                newBankStatement.OperationNumber = Int32.Parse(FieldsFile[8]);
                newBankStatement.IdFile = idFile;

                // Field 10 split on spaces must have at least five tokens: token 2 is the patent
                // and token 4 the number, so "a b P c N" gives patent "P" and number "N". Field 9
                // needs at least two tokens: token 1 is the office and the last token is the
                // section.
                string Sections = FieldsFile[10];
                string CustomOfice = FieldsFile[9];

                String[] ImportExportNumber = Sections.Split(' ');
                string PedimentoNumber = ImportExportNumber[4]; //Numero PEDIMENTO
                string Patent = ImportExportNumber[2]; //Patente
                String[] SectionList = CustomOfice.Split(' '); 
                int LastData = SectionList.Length - 1;
                string Office = SectionList[1]; //Aduana
                string Section = SectionList[LastData]; //Seccion

                newBankStatement.ImportExportNumber = PedimentoNumber;
                newBankStatement.Patent = Patent;
                newBankStatement.CustomOffice = Office;
                newBankStatement.Section = Section;

                var IEdto = new PedimentoFinder();
                var IELogic = new PedimentoBLL(LoginData);
                // Office and section are joined with no separator for the lookup, so office "12"
                // and section "3" search for "123".
                string CompleteOffice = Office + Section;
                IEdto.Aduana = CompleteOffice;

                IEdto.Patente = Patent;
                IEdto.NumeroPedimento = PedimentoNumber;
                IEdto.IdCompania = LoginData.IdCompany;
                int IdPedimento = IELogic.SelectPedimentoCB(IEdto).Value;
                // The line is linked to a form only when the lookup returns a positive id;
                // otherwise IdImportExportForm keeps its default.
                if (IdPedimento > 0)
                        newBankStatement.IdImportExportForm = IdPedimento;
                bll.Insert(newBankStatement);
            }
        }

        /// <summary>
        /// Returns the id produced by the insert, which SaveBankConciliation stamps on each line;
        /// the row records the current login, company and server-local upload time.
        /// </summary>
        protected int SaveBankConciliationFile(string NombreArchivo, int IdAccount)
        {
            var LoginData = getLoginInfo();
            BankStatementFile newBankStatementFile = new BankStatementFile();
            var bll = new BankStatementFileBLL(LoginData);
            var idFile = -1;
            newBankStatementFile.FileName = NombreArchivo;
            newBankStatementFile.IdAccount = IdAccount;
            newBankStatementFile.User = LoginData.Login;
            newBankStatementFile.IdCompany = LoginData.IdCompany;
            newBankStatementFile.UploadDate = DateTime.Now;
            idFile = bll.Insert(newBankStatementFile);

            return idFile;
        }

        protected void ddlAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "----" placeholder, so selecting it leaves the current grid as it is.
            if (ddlAccount.SelectedIndex != 0)
            {
                var idAccount = int.Parse(ddlAccount.SelectedValue);
                LoadFileGrid(idAccount);
            }
        }

        protected void grdUploadedFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The `as` cast yields null when the argument is not a string, and SelectedFile's
            // Int32.Parse then throws.
            if (e.CommandName == "SelectFileRow")
            {
                SelectedFile(e.CommandArgument as string);
            }
        }

        /// <summary>
        /// Only data rows are formatted. A row whose IdPedimento is positive shows its bank
        /// document as a link to the Prepedimento page on the DirSitio base, opened in a new
        /// window; other rows show plain text.
        /// </summary>
        protected void grdBankStatement_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    int idPedimento = ((BankStatement)e.Row.DataItem).IdPedimento;
                    string bankDocument = ((BankStatement)e.Row.DataItem).BankDocument;
                    decimal amount = ((BankStatement)e.Row.DataItem).Amount;
                    decimal withdrawal = ((BankStatement)e.Row.DataItem).Withdrawal;
                    if (idPedimento > 0)
                    {
                        ((Label)e.Row.FindControl("lblBankDocument")).Text = "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"] + "/formas/Prepedimento.aspx?IdPrepedimento=" + idPedimento + "\" TARGET=\"_new\">" + bankDocument + "</a>";
                        ((Label)e.Row.FindControl("lblBankDocument")).CssClass = "LinkUnderline";
                    }
                    else
                    {
                        ((Label)e.Row.FindControl("lblBankDocument")).Text = bankDocument;
                    }
                    // A positive amount is shown and turns red when it differs from the
                    // withdrawal: amount 100 with withdrawal 100 keeps the default colour, while
                    // 100 with 90 turns the label and cell 5 red. An amount of zero or less is
                    // blanked, and cell 5 is marked red.
                    if (amount > 0)
                    {
                        ((Label)e.Row.FindControl("lblAmount")).Text = amount.ToString();
                        if (amount != withdrawal)
                        {
                            ((Label)e.Row.FindControl("lblAmount")).ForeColor = Color.Red;
                            e.Row.Cells[5].ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        ((Label)e.Row.FindControl("lblAmount")).Text = string.Empty;
                        e.Row.Cells[5].ForeColor = Color.Red;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The grid keeps no data source between requests, so it is reloaded for the dropdown's
        /// current account after the page index changes.
        /// </summary>
        protected void grdUploadedFiles_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdUploadedFiles.PageIndex = e.NewPageIndex;
            var idAccount = int.Parse(ddlAccount.SelectedValue);
            LoadFileGrid(idAccount);
        }

        protected void lnkLayout_OnClick(Object sender, EventArgs e)
        {
            // The layout file is named by the BankConciliationLayout setting and resolved two
            // folders above this page.
            var file = ConfigurationSettings.AppSettings["BankConciliationLayout"].ToString();
            var fileRoute = Server.MapPath("../../BankConciliation/" + file);

            // The response is cleared so that only the file is sent as an attachment; Response.End
            // stops the rest of the page from rendering.
            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + file);
            Response.ContentType = "application/octet-stream";
            Response.TransmitFile(fileRoute);
            Response.End();
        }

        protected void btnConsultarCuenta_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginData = getLoginInfo();

                // The number is trimmed before use; a blank value marks the required validator
                // invalid and stops the lookup.
                txtCuenta.Value = txtCuenta.Value.Trim();

                if (txtCuenta.Value == string.Empty)
                {
                    reqCuenta.IsValid = false;
                    return;
                }
                var businessLogic = new BankStatementFileBLL(loginData);
                IList<BankStatementFile> oAvailableAccount = new List<BankStatementFile>();
                BankStatementFile bankStatementFile = new BankStatementFile();
                bankStatementFile.NumeroCuenta = txtCuenta.Value;
                oAvailableAccount = businessLogic.SelectAvailableAccountsByEntityFull(bankStatementFile);
                // No match shows the localized message. One match fills the hidden id, which
                // ParseFile later needs, along with the bank, branch, company and currency labels.
                switch (oAvailableAccount.Count)
                {
                    case 0:
                        lblMessage.Text = this.LocRM.GetString("CuentaNoExiste");
                        break;
                    case 1:
                        txtIdCuenta.Value = oAvailableAccount[0].IdCuenta.ToString();
                        txtCuenta.Value = oAvailableAccount[0].NumeroCuenta;
                        lblBanco.Text = oAvailableAccount[0].Banco;
                        lblSucursal.Text = oAvailableAccount[0].Sucursal;
                        lblRazonSocial.Text = oAvailableAccount[0].RazonSocial;
                        lblMoneda.Text = oAvailableAccount[0].Moneda;
                        break;
                    default:
                        // With several matches, a popup opens a search page for the account number
                        // and login. Each value is URL-encoded and then JavaScript-string-encoded
                        // so it fits inside the quoted script literal.
                        ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.open('../../Formas/ConsultarCuentas.aspx?Cuenta=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(txtCuenta.Value.Trim())) + "&Login=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(loginData.Login)) + "','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");  
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                throw (ex);
            }
        }
    }
}
