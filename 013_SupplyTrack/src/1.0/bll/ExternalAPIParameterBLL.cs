/*
 * Resolves placeholder parameter values for external API calls into ANAM credentials. The
 * placeholder text after '#' picks either the user name or the password. The document type, and
 * the document id when there is one, come from a document reference if an id is given. Otherwise
 * they come from the ExternalAPI settings. Only AVC documents produce a value. Those with a
 * positive document id read the credential from the active FIEL tied to the AVC's signing RFC. The
 * rest fall back to the ExternalAPI's stored credential, and any other case yields an empty
 * string.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    public class ExternalAPIParameterBLL :GenericBLL<ExternalAPIParameter, ExternalAPIParameterDAL, int, ExternalAPIParameter>
    {
        public ExternalAPIParameterBLL(LoginInfo li) :base(li) 
        {
        }

        /// <summary>
        /// Gets the dynamic parameter value.
        /// </summary>
        /// <param name="p_ParameterValue">The parameter value.</param>
        /// <returns></returns>
        public string GetDynamicParameterValue(string p_ParameterValue, int? p_IdDocumentReference, ExternalAPI objExternalAPI)
        {
            // The value must contain '#'. The text between the first '#' and any second one
            // becomes the key, so "#username" gives "username". Input with no '#' makes the index
            // throw.
            p_ParameterValue = p_ParameterValue.Split('#')[1];
            string sReturnValue = string.Empty;
            // int.MinValue is the "no document" marker. Only a resolved reference can make the id
            // positive and enable the FIEL lookup below.
            int nIdDocument = int.MinValue;
            DocumentGeneralType eDocumentType = DocumentGeneralType.Undefined;

            // A document reference takes priority over the ExternalAPI settings. When one is
            // given, both the id and the type come from its DocumentInfo.
            if (p_IdDocumentReference != null)
            {
                DocumentReferenceBLL DocumentReferenceBLL = new DocumentReferenceBLL(li);
                DocumentReference objDocumentReference = DocumentReferenceBLL.GetReference((int)p_IdDocumentReference);
                DocumentInfo objDocumentInfo = objDocumentReference.DocumentInfo;
                nIdDocument = objDocumentInfo.IdDocument;
                eDocumentType = objDocumentInfo.DocumentType;
            }
            else if(objExternalAPI != null)
            {
                // With no reference, only the type is known, so nIdDocument stays at int.MinValue
                // and the ExternalAPI fallback branch is the one that can run.
                eDocumentType = objExternalAPI.DocType;
            }

            // Keys are matched case-sensitively. Any key other than "username" or "password"
            // leaves sReturnValue empty.
            switch (p_ParameterValue)
            {
                case "username":
                    {
                        if (eDocumentType == DocumentGeneralType.Avc)
                        {
                            // The AVC is loaded by id so that its IdRFCFirma can filter FIEL
                            // records, together with Active = true.
                            if (nIdDocument > 0)
                            {
                                AVCBLL objAVCBLL = new AVCBLL(li);
                                AVC objAVC = new AVC();
                                objAVC = objAVCBLL.SelectAVCbyIdAVC(nIdDocument);
                                FielBLL objFielBLL = new FielBLL(li);
                                IList<FIEL> objFielList = new List<FIEL>();
                                FIELFinder finder = new FIELFinder();
                                finder.Active = true;
                                finder.IdFIEL = objAVC.IdRFCFirma;
                                objFielList = objFielBLL.Select(finder);
                                // The first matching FIEL supplies the ANAM user name, which
                                // assumes the filter returned at least one record.
                                sReturnValue = objFielList[0].ANAMUser;
                            }
                            else if(!string.IsNullOrEmpty(objExternalAPI.Username))
                            {
                                // The configured user name is used only when it is non-empty;
                                // otherwise the result stays empty.
                                sReturnValue = objExternalAPI.Username;
                            }
                        }
                        break;
                    }

                case "password":
                    {
                        if (eDocumentType == DocumentGeneralType.Avc)
                        {
                            // Same path as the username case, except that the ANAMPassword of the
                            // first active FIEL for the AVC's signing RFC is read.
                            if (nIdDocument > 0)
                            {
                                AVCBLL objAVCBLL = new AVCBLL(li);
                                AVC objAVC = new AVC();
                                objAVC = objAVCBLL.SelectAVCbyIdAVC(nIdDocument);
                                FielBLL objFielBLL = new FielBLL(li);
                                IList<FIEL> objFielList = new List<FIEL>();
                                FIELFinder finder = new FIELFinder();
                                finder.Active = true;
                                finder.IdFIEL = objAVC.IdRFCFirma;
                                objFielList = objFielBLL.Select(finder);
                                sReturnValue = objFielList[0].ANAMPassword;
                            }
                            else if(!string.IsNullOrEmpty(objExternalAPI.Password))
                            {
                                sReturnValue = objExternalAPI.Password;
                            }
                        }
                        break;
                    }
            }

            // Non-AVC document types and unresolved cases return string.Empty, not null.
            return sReturnValue;
        }
    }
}
