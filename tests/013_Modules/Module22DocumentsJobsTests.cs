// Module 22's jobs through the running site, beside Module22DocumentsTests: a line typed on a transfer proof shows its
// proof and takes a reference, which is then removed; record keeping FTP settings are stored, chosen and deleted; a list of documents found by
// Pag_SearchListDocuments opens; a list of documents is applied on a pedimento's container and deleted.
// A list of documents reopened, its header edited (Continue edit drops its lines) and its pedimento picked again shows
// the container and Apply, takes the line back and opens again with its header. The closed purchase and sale invoices
// with no invoice file are pending, and one of each generated leaves one less. A task TaskSendFilesToCustomsBroker added on
// Pag_TaskEdit and run from Pag_TaskExecute zips a paid pedimento's files to its customs broker's FTP and marks it sent.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// xUnit runs the classes of the "Site" collection one after another and hands each the same
    /// SiteFixture, so these tests never overlap with others that change the same seeded rows.
    /// </summary>
    [Collection("Site")]
    public class Module22DocumentsJobsTests
    {
        /// <summary>
        /// The shared fixture; SiteClient is built from it, and its BaseUrl and Root are read from
        /// it.
        /// </summary>
        readonly SiteFixture site;

        public Module22DocumentsJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a fresh connection for each call and returns the first column of the first row, or
        /// null when the query returns no row. Cleanup calls pass several statements separated by
        /// semicolons in one string and ignore the result.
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
        public void ATransferProofLineShowsItsProofAndTakesAndRemovesAReference()
        {
            var c = new SiteClient(site);
            // The detail page of proof 12202 has to link back to its proof's number before and
            // after a line is added.
            c.Get("/WEB/Forms/Pag_TransferProofDetail.aspx?IdTransferProof=12202");
            Assert.Contains(">CTM-2026-002</a>", c.Html);
            // The part is chosen through the autocomplete's hidden id (acPart$hfdId); the text box
            // only carries the shown code.
            c.Post(new Dictionary<string, string> { { "ddlDestiny", "2" }, { "txtQuantity", "15" }, { "acPart$txtAutoCompleteAdd", "MP-901" },
                { "acPart$hfdId", "901" }, { "btnApply", "OK" } });
            // The id of the new line is read from the URL the page redirects to after Apply; if
            // there was no redirect it is the empty string.
            string line = Regex.Match(c.Url, "IdTransferProofDetail=(\\d+)").Groups[1].Value;
            // The finally block removes the line and its references even when an assert fails
            // midway.
            try
            {
                // Item > 0 shows the page gave the line an item number; the other conditions check
                // that the destination, part and quantity were stored exactly as typed.
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProofDetail WHERE IdTransferProofDetail = " + line + " AND IdTransferProof = 12202 AND Item > 0 AND IdTransferProofDestination = 2 AND IdPart = 901 AND Quantity = 15")));
                Assert.Contains(">CTM-2026-002</a>", c.Html);
                // The reference is added on the same page, which still has the line open, so it is
                // stored under that line.
                c.Post(new Dictionary<string, string> { { "txtDocument", "DOC-T22-1" }, { "btnAddReference", "+" } });
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProofReference WHERE IdTransferProofDetail = " + line + " AND Document = 'DOC-T22-1'")));
                Assert.Contains("DOC-T22-1", c.Html);
                // The delete button is identified by its name; its value is the cross mark the
                // page renders on it.
                c.Post(new Dictionary<string, string> { { "btnDeleteReference", "\u2717" } });
                Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProofReference WHERE IdTransferProofDetail = " + line)));
            }
            finally
            {
                // Without the guard an empty id would leave "WHERE IdTransferProofDetail =" with
                // no value. References are deleted before their line.
                if (line != "") Scalar("DELETE FROM ST_TransferProofReference WHERE IdTransferProofDetail = " + line + "; DELETE FROM ST_TransferProofDetail WHERE IdTransferProofDetail = " + line);
            }
        }

        [Fact]
        public void RecordKeepingFtpSettingsAreStoredChosenAndDeleted()
        {
            // Removes a row left by an earlier run, so the lookup below finds a single row.
            Scalar("DELETE FROM ST_RecordKeepingConfigFTP WHERE UserFTP = 'usr-t22'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_RecordKeepingConfigFTP.aspx");
            // The dispatching entity is chosen by its hidden id 9101 and the protocol by dropdown
            // value 2; each value is read back at the next step.
            c.Post(new Dictionary<string, string> { { "txtAutoCompEntidadDespacho$txtAutoCompleteAdd", "Logística" }, { "txtAutoCompEntidadDespacho$hfdId", "9101" },
                { "txtUserFTP", "usr-t22" }, { "txtPasswordFTP", "pw-t22" }, { "ddlProtocolo", "2" }, { "txtURLFTP", "127.0.0.1:8186/t22" }, { "btnApply", "OK" } });
            // The row is found only if every field was stored as typed; it is null otherwise, and
            // its id is reused for the delete check.
            object id = Scalar("SELECT IdRecordKeepingConfigFTP FROM ST_RecordKeepingConfigFTP WHERE IdEntidadDespacho = 9101 AND UserFTP = 'usr-t22' AND PasswordFTP = 'pw-t22' AND Protocolo = 2 AND URLServerFTP = '127.0.0.1:8186/t22'");
            Assert.NotNull(id);

            // Takes the grid row index from the link's Select$n postback in the row whose fourth
            // cell is usr-t22 (the link cell, two other cells, then the user). The quote can come
            // plain or as &#39;, so both are accepted. For example, Select$3 gives "3".
            string row = Regex.Match(c.Html, "Select\\$(\\d+)(?:'|&#39;)\\)\"[^>]*>[^<]+</a></td>(?:<td>[^<]*</td>){2}<td>usr-t22</td>").Groups[1].Value;
            // Posting with the grid as the event target and Select$n as its argument does what
            // clicking the row's link does.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "Select$" + row } }, "ctl00$ContentPlaceHolder1$grdRKConfigFTP");
            Assert.Contains("value=\"usr-t22\"", c.Html);
            // The entity's name can contain accented letters written as entities, so the page is
            // decoded before matching.
            Assert.Contains("Logística Global del Bajío", System.Net.WebUtility.HtmlDecode(c.Html));
            // The protocol dropdown has to come back with value 2 selected.
            Assert.Matches("<option selected=\"selected\" value=\"2\">", c.Html);

            // The Delete$ argument reuses the index found above; the rows are unchanged since the
            // select, so it names the same row.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "Delete$" + row } }, "ctl00$ContentPlaceHolder1$grdRKConfigFTP");
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_RecordKeepingConfigFTP WHERE IdRecordKeepingConfigFTP = " + id)));
        }

        [Fact]
        public void AListOfDocumentsFoundOpens()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchListDocuments.aspx");
            // Searches by the folio of seeded list 902.
            c.Post(new Dictionary<string, string> { { "txtFolio", "RD-902" }, { "btnSearch", "OK" } });
            // Finds the postback target of the row's select label, whose name ends in
            // grdlblSelectFD. [^'&]* stops at the closing quote in either its plain or its &#39;
            // form.
            string link = Regex.Match(c.Html, "__doPostBack\\((?:'|&#39;)([^'&]*grdlblSelectFD)(?:'|&#39;)").Groups[1].Value;
            Assert.NotEqual("", link);
            // Only the event target is posted; the page opens the chosen list.
            c.Post(new Dictionary<string, string>(), link);
            Assert.Contains("Pag_RelacionDocumentos.aspx?idListDoc=902", c.Url);
            Assert.Contains("value=\"RD-902\"", c.Html);
        }

        [Fact]
        public void AListOfDocumentsIsAppliedAndDeleted()
        {
            // A multi-table DELETE removes a list with this folio from an earlier run, together
            // with its lines. The LEFT JOIN also catches a list that has no lines.
            Scalar("DELETE d, l FROM ST_ListDocument l LEFT JOIN ST_ListDocumentDetail d ON d.IdListDocument = l.IdListDocument WHERE l.Folio = 'RD-T22'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_RelacionDocumentos.aspx");
            // Each dropdown is posted as its own event target so the page fills the next control:
            // the patent, then the customs office, after which the pedimento checkboxes are shown.
            c.Post(new Dictionary<string, string> { { "ddlPatente", "3901" } }, "ddlPatente");
            c.Post(new Dictionary<string, string> { { "ddlAduanaDespacho", "240" } }, "ddlAduanaDespacho");
            // Checkbox list items post under indexed names (…chlPedimentos$n), so the name of the
            // item whose value is 901 is read from the page rather than assumed.
            string pedimento = Regex.Match(c.Html, "name=\"([^\"]*chlPedimentos\\$\\d+)\"[^>]*value=\"901\"").Groups[1].Value;
            // With the pedimento ticked, btnChangeVehiclesNumbers brings up its containers in
            // chlRemesas.
            c.Post(new Dictionary<string, string> { { pedimento, "901" }, { "btnChangeVehiclesNumbers", "OK" } });
            string container = Regex.Match(c.Html, "name=\"([^\"]*chlRemesas\\$\\d+)\"[^>]*value=\"901\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { container, "901" }, { "txtFolio", "RD-T22" }, { "dtpFechaEmision$txtDate", "12/12/2026" }, { "btnApply", "OK" } });
            // The list is found by folio together with the patent, customs office and operation
            // type '1' stored with it.
            object list = Scalar("SELECT IdListDocument FROM ST_ListDocument WHERE Folio = 'RD-T22' AND IdPatente = 3901 AND IdAduana = 240 AND OperationType = '1'");
            Assert.NotNull(list);
            // Exactly one line ties the list to pedimento 901 and container 901.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ListDocumentDetail WHERE IdListDocument = " + list + " AND IdPrepedimento = 901 AND IdContainer = 901")));

            c.Get("/WEB/Forms/Pag_RelacionDocumentos.aspx?idListDoc=" + list);
            // Deleting takes two posts, btnDelete and then btnDeleteDoda; the checks below need
            // both the header and its lines to be gone.
            c.Post(new Dictionary<string, string> { { "btnDelete", "OK" } });
            c.Post(new Dictionary<string, string> { { "btnDeleteDoda", "OK" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ListDocument WHERE IdListDocument = " + list)));
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ListDocumentDetail WHERE IdListDocument = " + list)));
        }

        [Fact]
        public void AListOfDocumentsWithItsHeaderEditedTakesItsContainerAgain()
        {
            Scalar("DELETE d, l FROM ST_ListDocument l LEFT JOIN ST_ListDocumentDetail d ON d.IdListDocument = l.IdListDocument WHERE l.Folio = 'RD-T22E'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_RelacionDocumentos.aspx");
            c.Post(new Dictionary<string, string> { { "ddlPatente", "3901" } }, "ddlPatente");
            c.Post(new Dictionary<string, string> { { "ddlAduanaDespacho", "240" } }, "ddlAduanaDespacho");
            string pedimento = Regex.Match(c.Html, "name=\"([^\"]*chlPedimentos\\$\\d+)\"[^>]*value=\"901\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { pedimento, "901" }, { "btnChangeVehiclesNumbers", "OK" } });
            string container = Regex.Match(c.Html, "name=\"([^\"]*chlRemesas\\$\\d+)\"[^>]*value=\"901\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { container, "901" }, { "txtFolio", "RD-T22E" }, { "dtpFechaEmision$txtDate", "12/12/2026" }, { "btnApply", "OK" } });
            // Looked up by folio alone. The NotNull check comes before the try, so the finally
            // block never runs with a null id.
            object list = Scalar("SELECT IdListDocument FROM ST_ListDocument WHERE Folio = 'RD-T22E'");
            Assert.NotNull(list);
            try
            {
                c.Get("/WEB/Forms/Pag_RelacionDocumentos.aspx?idListDoc=" + list);
                c.Post(new Dictionary<string, string> { { "btnEditHeader", "OK" } });
                c.Post(new Dictionary<string, string> { { "btnContinueEdit", "OK" } });
                // A new release date is typed, and btnSearchDetails lists the pedimentos again for
                // the edited header.
                c.Post(new Dictionary<string, string> { { "dtpFechaEmision$txtDate", "14/12/2026" }, { "btnSearchDetails", "OK" } });
                // The page was rebuilt, so the pedimento's checkbox name is read again, since its
                // index may differ.
                pedimento = Regex.Match(c.Html, "name=\"([^\"]*chlPedimentos\\$\\d+)\"[^>]*value=\"901\"").Groups[1].Value;
                Assert.NotEqual("", pedimento);
                c.Post(new Dictionary<string, string> { { pedimento, "901" }, { "btnChangeVehiclesNumbers", "OK" } });
                container = Regex.Match(c.Html, "name=\"([^\"]*chlRemesas\\$\\d+)\"[^>]*value=\"901\"").Groups[1].Value;
                Assert.NotEqual("", container);
                // Apply has to be rendered again before the container can be taken back.
                Assert.Contains("btnApply\"", c.Html);
                c.Post(new Dictionary<string, string> { { container, "901" }, { "btnApply", "OK" } });
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ListDocumentDetail WHERE IdListDocument = " + list + " AND IdPrepedimento = 901 AND IdContainer = 901")));
                // DATE() drops the time part. The day/month/year typed above has to be stored in
                // year-month-day form.
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ListDocument WHERE IdListDocument = " + list + " AND DATE(ReleaseDate) = '2026-12-14'")));

                // Reopening by id shows the header kept its folio.
                c.Get("/WEB/Forms/Pag_RelacionDocumentos.aspx?idListDoc=" + list);
                Assert.Contains("value=\"RD-T22E\"", c.Html);
            }
            finally
            {
                // Removes the list and any lines by id, whatever the outcome.
                Scalar("DELETE d, l FROM ST_ListDocument l LEFT JOIN ST_ListDocumentDetail d ON d.IdListDocument = l.IdListDocument WHERE l.IdListDocument = " + list);
            }
        }


        // the broker picked fills the customs offices, and lists of documents are found by the office picked
        [Fact]
        public void ListsOfDocumentsAreFoundByCustomsOffice()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchListDocuments.aspx");
            // Posting the broker as event target fills ddlDispatch with that broker's customs
            // offices; office 240 has to be among them.
            c.Post(new Dictionary<string, string> { { "ddlBroker", "3901" } }, "ddlBroker");
            Assert.Contains("<option value=\"240\">", c.Html);
            // A partial folio plus office 240 has to find list RD-901.
            c.Post(new Dictionary<string, string> { { "txtFolio", "RD-90" }, { "ddlDispatch", "240" }, { "btnSearch", "OK" } });
            Assert.Contains("RD-901", c.Html);
            // Switching to broker 1 and office 10 with the same partial folio has to leave RD-901
            // out.
            c.Post(new Dictionary<string, string> { { "ddlBroker", "1" } }, "ddlBroker");
            c.Post(new Dictionary<string, string> { { "txtFolio", "RD-90" }, { "ddlDispatch", "10" }, { "btnSearch", "OK" } });
            Assert.DoesNotContain("RD-901", c.Html); // patent 3945's office 10 holds no list
        }

        /// <summary>
        /// Reads the number inside the span whose id ends with the label; for example, &lt;span
        /// id="…lblNumeroAVC"&gt;2&lt;/span&gt; gives 2. If the span is missing or does not hold
        /// digits, int.Parse throws and the test stops there.
        /// </summary>
        static int Pending(string html, string label)
        {
            return int.Parse(Regex.Match(html, "id=\"[^\"]*" + label + "\"[^>]*>(\\d+)</span>").Groups[1].Value);
        }

        // Pag_GenerateRKDocumentsForHistoricOperations: the pending count of a kind drops once that kind is generated and
        // attached for a pedimento, and stays dropped on reopening
        [Fact]
        public void AListOfDocumentsGeneratedForAPedimentoLeavesOneLessPending()
        {
            // Files made by the test get ids above the current maximum, so both the check and the
            // cleanup filter on IdAttachedFile > lastFile. COALESCE gives 0 on an empty table.
            long lastFile = System.Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdAttachedFile), 0) FROM ST_AttachedFile"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
            int before = Pending(c.Html, "lblNumeroListaDocumento");
            // At least one list of documents has to be pending, or the drop by one could not be
            // seen.
            Assert.True(before > 0, "a pedimento of a list of documents has its list still to generate");
            try
            {
                // The posted button name selects the action, and the count box asks for one
                // document.
                c.Post(new Dictionary<string, string> { { "txtNumeroListaDocumento", "1" }, { "btnGenerarListaDocumentos", "Generar relación de documentos" } });
                // Exactly one new active attachment of type ListOfDocuments with DocumentType
                // GALDARIO.
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_AttachedFile a JOIN ST_AttachmentType t ON t.IdAttachmentType = a.IdAttachmentType "
                    + "WHERE a.IdAttachedFile > " + lastFile + " AND a.DocumentType = 'GALDARIO' AND t.TypeKey = 'ListOfDocuments' AND a.Active = 1")));
                // The answer page already shows one fewer pending.
                Assert.Equal(before - 1, Pending(c.Html, "lblNumeroListaDocumento"));

                // A fresh GET shows the lower count comes from stored data, not only from the
                // answer page.
                c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
                Assert.Equal(before - 1, Pending(c.Html, "lblNumeroListaDocumento"));
            }
            finally
            {
                // Rows in ST_AttachedFileRK are deleted before the attached files they belong to,
                // with the same id bound.
                Scalar("DELETE FROM ST_AttachedFileRK WHERE IdAttachedFile > " + lastFile + "; DELETE FROM ST_AttachedFile WHERE IdAttachedFile > " + lastFile);
            }
        }

        // the value manifests of pedimentos with invoices (the third pending, 901) are generated and attached as the
        // others: the print's procedure gives every data set the manifest is made from
        [Fact]
        public void ValueManifestsGeneratedForPedimentosWithInvoicesLeaveAsManyLessPending()
        {
            long lastFile = System.Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdAttachedFile), 0) FROM ST_AttachedFile"));
            // The manifests made by generation are new period rows too, so their highest id is
            // taken here and the cleanup removes rows above it.
            long lastManifest = System.Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdManifestacionValor), 0) FROM ST_ManifestacionValorPeriodo"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
            int before = Pending(c.Html, "lblNumeroManifestacion");
            // Three are asked for below, so at least three have to be pending.
            Assert.True(before >= 3, "three pedimentos have their value manifest still to generate");
            try
            {
                // For example, with before = 5 and three asked for, three new ValueManifest files
                // are expected and 2 should remain pending.
                c.Post(new Dictionary<string, string> { { "txtNumeroManifestacion", "3" }, { "btnManifestacionValor", "Generar manifestación de valor" } });
                Assert.Equal(3L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_AttachedFile a JOIN ST_AttachmentType t ON t.IdAttachmentType = a.IdAttachmentType "
                    + "WHERE a.IdAttachedFile > " + lastFile + " AND a.DocumentType = 'GALDARIO' AND t.TypeKey = 'ValueManifest' AND a.Active = 1")));
                c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
                Assert.Equal(before - 3, Pending(c.Html, "lblNumeroManifestacion"));
            }
            finally
            {
                Scalar("DELETE FROM ST_AttachedFileRK WHERE IdAttachedFile > " + lastFile + "; DELETE FROM ST_AttachedFile WHERE IdAttachedFile > " + lastFile
                    + "; DELETE FROM ST_ManifestacionValorPeriodo WHERE IdManifestacionValor > " + lastManifest);
            }
        }

        // the AVC and consolidated notices pending are the pedimentos their generation makes a file for: a numbered AVC (901,
        // 902), a consolidated pedimento's remittances; as many as are pending are generated and none is left (#192 item 3)
        [Fact]
        public void AVCAndConsolidatedNoticesPendingAreAllGenerated()
        {
            long lastFile = System.Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdAttachedFile), 0) FROM ST_AttachedFile"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
            // The consolidated notice count is read before any generation; that many notices are
            // asked for below.
            int notices = Pending(c.Html, "lblNumeroAvisoConsolidado");
            try
            {
                // Two AVCs are asked for; afterwards the AVC count on the answer page has to be 0.
                c.Post(new Dictionary<string, string> { { "txtNumeroAVC", "2" }, { "btnGenerarAVC", "Generar AVC" } });
                Assert.Equal(0, Pending(c.Html, "lblNumeroAVC"));
                c.Post(new Dictionary<string, string> { { "txtNumeroAvisoConsolidado", notices.ToString() }, { "btnGenerarAvisoConsolidado", "Generar aviso consolidado" } });
                // GROUP_CONCAT ordered by DocumentID lists the new AVC files as "AVC:901,AVC:902".
                // The equality also shows the notices made no further AVC file. With no new file
                // the result is DBNull and the check fails.
                Assert.Equal("AVC:901,AVC:902", Scalar("SELECT GROUP_CONCAT(CONCAT(t.TypeKey, ':', a.DocumentID) ORDER BY a.DocumentID) FROM ST_AttachedFile a JOIN ST_AttachmentType t "
                    + "ON t.IdAttachmentType = a.IdAttachmentType WHERE a.IdAttachedFile > " + lastFile + " AND t.TypeKey = 'AVC'"));
                c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
                // After the reload, all consolidated notices have been generated.
                Assert.Equal(0, Pending(c.Html, "lblNumeroAvisoConsolidado"));
            }
            finally
            {
                Scalar("DELETE FROM ST_AttachedFileRK WHERE IdAttachedFile > " + lastFile + "; DELETE FROM ST_AttachedFile WHERE IdAttachedFile > " + lastFile);
            }
        }

        // the closed purchase and sale invoices (IndicadorEstado F, as the invoice pages close one) with no invoice file are
        // pending; generating one of each attaches its invoice file and leaves one less pending (#196 item 1)
        [Fact]
        public void ClosedPurchaseAndSaleInvoicesWithNoFileArePendingAndGenerated()
        {
            long lastFile = System.Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdAttachedFile), 0) FROM ST_AttachedFile"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
            // Both counts are read from the same page before either generation runs.
            int purchases = Pending(c.Html, "lblNumeroFacturaCompra"), sales = Pending(c.Html, "lblNumeroFacturaVenta");
            Assert.True(purchases > 0 && sales > 0, "closed purchase and sale invoices have no invoice file yet");
            try
            {
                // The clicked button is found by its name, so its value can be anything. One
                // invoice of each kind is generated, in two separate posts.
                c.Post(new Dictionary<string, string> { { "txtNumeroFacturaCompra", "1" }, { "btnFacturaCompra", "x" } });
                c.Post(new Dictionary<string, string> { { "txtNumeroFacturaVenta", "1" }, { "btnFacturaVenta", "x" } });
                // DISTINCT DocumentType, sorted, lists the two kinds of invoice file made; both
                // have to be active and of type Invoice.
                Assert.Equal("PIN,SEI", Scalar("SELECT GROUP_CONCAT(DISTINCT a.DocumentType ORDER BY a.DocumentType) FROM ST_AttachedFile a JOIN ST_AttachmentType t "
                    + "ON t.IdAttachmentType = a.IdAttachmentType WHERE a.IdAttachedFile > " + lastFile + " AND t.TypeKey = 'Invoice' AND a.Active = 1"));
                c.Get("/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx");
                Assert.Equal(purchases - 1, Pending(c.Html, "lblNumeroFacturaCompra"));
                Assert.Equal(sales - 1, Pending(c.Html, "lblNumeroFacturaVenta"));
            }
            finally
            {
                Scalar("DELETE FROM ST_AttachedFileRK WHERE IdAttachedFile > " + lastFile + "; DELETE FROM ST_AttachedFile WHERE IdAttachedFile > " + lastFile);
            }
        }

        // #219 item 6: the task, under its code, sends paid pedimento 6000901's payment file (its dispatching entity AA3420's
        // FTP, config 12202, here the FTP stand-in of stubs/SaaiValidator on a free port) zipped under the pedimento's name
        [Fact]
        public void TheTaskSendsAPaidPedimentosFilesToItsCustomsBrokersFtp()
        {
            // The port is chosen below and is used both by the process started here and by the URL
            // written into config 12202.
            int ftpPort;
            do // the stand-in's passive ports are its port + 20000
            {
                // Binding port 0 makes the system assign a free port. The listener is stopped
                // right away so the started process can bind that port.
                var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                port.Start();
                ftpPort = ((System.Net.IPEndPoint)port.LocalEndpoint).Port;
                port.Stop();
            } while (ftpPort > 45000);
            // A root directory per port keeps the uploaded files of different runs apart.
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "supplytrack-t22-ftp-" + ftpPort);
            // The script path is relative, so the process starts in SiteFixture.Root.
            // UseShellExecute = false starts python3 directly.
            var ftp = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", "stubs/SaaiValidator/saai_validator.py --port " + ftpPort
                + " --root " + root + " --user aafronteriza:aaf2026:expediente --user validador:valida2026:envios,respuestas --validator validador:envios:respuestas") { WorkingDirectory = SiteFixture.Root, UseShellExecute = false });
            // The configured URL is saved so the finally block can put it back.
            object url = Scalar("SELECT URLServerFTP FROM ST_RecordKeepingConfigFTP WHERE IdRecordKeepingConfigFTP = 12202");
            try
            {
                // Points config 12202 at the local port with path "expediente". It resets
                // EnviadoAA of pedimento 901 to 0 so the task treats it as unsent, and removes any
                // earlier task with this data so the lookup below finds one.
                Scalar("UPDATE ST_RecordKeepingConfigFTP SET URLServerFTP = '127.0.0.1:" + ftpPort + "/expediente' WHERE IdRecordKeepingConfigFTP = 12202; "
                    + "UPDATE GT_Prepedimento SET EnviadoAA = 0 WHERE IdPrepedimento = 901; DELETE FROM Tasks WHERE TaskData = 'module 22 test'");
                // Gives the started process time to open its port before the site connects to it.
                System.Threading.Thread.Sleep(1500);
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_TaskEdit.aspx");
                // The task repeats every 1 DAY, and its next execution time is typed in
                // day/month/year form.
                c.Post(new Dictionary<string, string> { { "valTaskCode", "TaskSendFilesToCustomsBroker" }, { "valTaskData", "module 22 test" },
                    { "valAdditionAmount$textbox", "1" }, { "valAdditionUnit", "DAY" }, { "valNextExecutionDateUTC$txtDate", "31/12/2030 10:00" }, { "btnApply", "Aplicar" } });
                // The new task's id is read by its TaskData and put in the URL, which runs the
                // task.
                c.Get("/WEB/Forms/Pag_TaskExecute.aspx?IdTask=" + Scalar("SELECT IdTask FROM Tasks WHERE TaskData = 'module 22 test'"));
                Assert.Contains("Task code: TaskSendFilesToCustomsBroker", c.Html);
                // The page has to recognise the code rather than report it as unknown.
                Assert.DoesNotContain("Unknown task code", c.Html);
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT EnviadoAA FROM GT_Prepedimento WHERE IdPrepedimento = 901")));
                // The zip is expected in the directory of the first --user argument, under the
                // expediente path written into the URL above.
                string zip = System.IO.Path.Combine(root, "aafronteriza/expediente/26-240-3901-6000901_20260112_1_1.zip");
                Assert.True(System.IO.File.Exists(zip), zip);
                // The archive has to hold an entry ending in the pedimento's payment file name.
                using (var read = Ionic.Zip.ZipFile.Read(zip))
                    Assert.Contains(read.Entries, e => e.FileName.EndsWith("pago-6000901.txt"));
            }
            finally
            {
                // Restores the saved URL, resets the pedimento's flag and removes the task, so
                // later runs start from the same rows.
                Scalar("UPDATE ST_RecordKeepingConfigFTP SET URLServerFTP = '" + url + "' WHERE IdRecordKeepingConfigFTP = 12202; "
                    + "UPDATE GT_Prepedimento SET EnviadoAA = 0 WHERE IdPrepedimento = 901; DELETE FROM Tasks WHERE TaskData = 'module 22 test'");
                if (!ftp.HasExited) ftp.Kill();
                // Deletes the temporary root and everything the run uploaded into it.
                if (System.IO.Directory.Exists(root)) System.IO.Directory.Delete(root, true);
            }
        }
    }
}
