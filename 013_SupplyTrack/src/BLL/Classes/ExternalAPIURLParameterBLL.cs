/*
 * Fills a numbered placeholder in a URL template with a value taken from the document that a
 * document reference points to. Only the first "{digit}" token decides which
 * ExternalAPIURLParameter applies. When a parameter in the list has that ParameterNumber, a VFC
 * document supplies its AVC number, and any other document type supplies an empty string. The
 * replacement then rewrites every "{digit}" token in the URL, not just the one that matched.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class ExternalAPIURLParameterBLL : GenericBLL<ExternalAPIURLParameter, ExternalAPIURLParameterDAL, int, ExternalAPIURLParameter>
    {
        public ExternalAPIURLParameterBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Method link to replace the {} values in to url by this value
        /// </summary>
        /// <param name="p_URL"></param>
        /// <param name="p_listURLParameters"></param>
        /// <param name="p_IdDocumentReference"></param>
        /// <returns></returns>
        public string ReplaceValueURL(string p_URL, IList<ExternalAPIURLParameter> p_listURLParameters, int? p_IdDocumentReference)
        {
            // The pattern matches one digit between braces, such as "{3}". A URL with "{12}" has
            // no match and is returned unchanged.
            Regex regexPattern = new Regex("{[0-9]}");
            Match regexMatch = regexPattern.Match(p_URL);
            string numbers = string.Empty;
            string value = string.Empty;
            // Without a document reference these defaults stay in place, so docType is VFC and the
            // AVC lookup below runs with int.MinValue.
            int idDocument = int.MinValue;
            DocumentGeneralType docType = DocumentGeneralType.VFC;
            
            #region validate document reference
            //And get the value of the document
            if (p_IdDocumentReference.HasValue)
            {
                DocumentReferenceBLL drbll = new DocumentReferenceBLL(this.li);
                DocumentReference docBLL = drbll.GetReference(p_IdDocumentReference.Value);
                DocumentInfo docInto = docBLL.DocumentInfo;
                idDocument = docInto.IdDocument;
                docType = docInto.DocumentType;
            }
            #endregion

            if (regexMatch.Success)
            {
                //Getting number that represent the internal URL parameter
                Regex regexPatternNumber = new Regex("[0-9]");
                // Extracts the digit from the matched token, for example "{3}" gives "3".
                Match regexMatchNumber = regexPatternNumber.Match(regexMatch.Value);
                numbers = regexMatchNumber.Value;
                // An empty parameter list leaves the URL unchanged. Once the placeholders are
                // replaced, later parameters that match find nothing left to replace.
                foreach (ExternalAPIURLParameter parameter in p_listURLParameters)
                {
                    if (parameter.ParameterNumber == int.Parse(numbers))
                    {
                        #region Get value
                        switch (docType)
                        {
                            case DocumentGeneralType.VFC:
                                AVCBLL avcbll = new AVCBLL(this.li);
                                AVC avc = new AVC();
                                avc = avcbll.SelectAVCbyIdAVC(idDocument);                                
                                value = avc.NumeroAVC;
                                break;
                            default:
                                value = string.Empty;
                                break;
                        }
                        #endregion
                        // Replace rewrites every "{digit}" token with the same value, so
                        // "a/{1}/b/{2}" with value "A7" becomes "a/A7/b/A7".
                        p_URL = regexPattern.Replace(p_URL,value);
                       
                    }
                }
            }
            return p_URL;
        }
    }
}
