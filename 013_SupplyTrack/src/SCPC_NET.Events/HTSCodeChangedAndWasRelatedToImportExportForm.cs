/*
 * Fills the placeholder values for a business event about a part whose HTS code changed while the
 * part is tied to open, unauthorized import/export forms. Both methods read the part id from
 * IdParte, so it must be set first. FillReplacements loads the part, its HTS entry and each
 * related form. It then sets four placeholders: the part number, the form numbers, HTML links to
 * those forms and the HTS number.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Enums;

namespace SupplyTrack.Events
{
    public class HTSCodeChangedAndWasRelatedToImportExportForm : BusinessEventRuntime
    {
        public int? IdParte;
        
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // IdParte.Value throws when IdParte is null, so the field must be set before the
            // identifier is requested.
            DocumentIdentifier doc = new DocumentIdentifier() {IdPart = IdParte.Value };
            return doc;
        }    
    
        public override void FillReplacements(ReplacementValues replacements,IList<Replacement> required)
        { 
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(GetLoginInfo());
            PedimentoBLL pedimentoBLL = new PedimentoBLL(GetLoginInfo());
            FraccionBLL fraccionBLL = new FraccionBLL(GetLoginInfo());               
            IList<int> idImportExportForm = new List<int>();
            ParteModelo partModeloToShow = new ParteModelo(); 
            Pedimento pedimentoToShow = new Pedimento(); 
            Fraccion fraccionToShow = new Fraccion();
            string documentNumberList = "";
            string documentList = "";
            partModeloToShow = parteModeloBLL.Select((int)this.IdParte);
            idImportExportForm = parteModeloBLL.OpenUnauthorizedRelatedPedimentos((int)IdParte);
            fraccionToShow = fraccionBLL.Select(partModeloToShow.IdFraccion);
            
            int count = 0;
            
            foreach (int idPedimento in idImportExportForm)
            {
                pedimentoToShow = pedimentoBLL.Select(idPedimento);
                // The last form gets no trailing ", "; with two forms numbered A and B the lists
                // read "A, B" and two links joined by ", ", and with no forms both lists stay
                // empty.
                if (count == idImportExportForm.Count - 1)
                {
                    documentNumberList = documentNumberList + pedimentoToShow.NumeroPedimento;
                    documentList = documentList + "<a href=\"" + Tools.Urls.Brimelor_ViewImportExportForm(pedimentoToShow.IdPrepedimento, pedimentoToShow.IdEntidadOperacion) + "\">" + pedimentoToShow.NumeroPedimento + "</a>";
                }
                else
                {
                    documentNumberList = documentNumberList + pedimentoToShow.NumeroPedimento + ", ";
                    documentList = documentList + "<a href=\"" + Tools.Urls.Brimelor_ViewImportExportForm(pedimentoToShow.IdPrepedimento, pedimentoToShow.IdEntidadOperacion) + "\">" + pedimentoToShow.NumeroPedimento + "</a>, ";
                }
                count++;
            }

            replacements.Set("#PartNumber#", partModeloToShow.NumeroCompania);
            replacements.Set("#DocumentNumberList#", documentNumberList);
            replacements.Set("#DocumentLinkList#", documentList);
            replacements.Set("#HTSNumber#", fraccionToShow.Fraccion_Number);
        }      
    }
}
