/*
 * Builds a dynamic header value for external API calls from a parameter name and an optional
 * document reference. GetDynamicHeaderValue takes the name after '#' and resolves the reference to
 * a document id and type through DocumentReferenceBLL. For "token" on an AVC document it follows
 * the AVC's signing id to an active FIEL record, then to the active TokenByRFC rows for that RFC.
 * It returns the prefixed authorization when exactly one token covers today. It throws
 * SupplyTrackValidationException for no token, several tokens or an expired one, and returns an
 * empty string for any other name or document type.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ExternalAPIHeaderBLL : GenericBLL<ExternalAPIHeader, ExternalAPIHeaderDAL, int, ExternalAPIHeader>
    {
        public ExternalAPIHeaderBLL(LoginInfo li)
            : base(li)
        { }

        /// <summary>
        /// Metodo para obtener un valor dinámico para headers en cartas portes
        /// </summary>
        public string GetDynamicHeaderValue(string p_ParameterValue, string p_ParameterPrefix, int? p_IdDocumentReference)
        {
            // Keeps only the text between the first and second '#', so "#token" gives "token"; the
            // value must contain '#' or the index throws IndexOutOfRangeException.
            p_ParameterValue = p_ParameterValue.Split('#')[1];
            string result = string.Empty;
            int DocumentID = int.MinValue;

            // Stays Empty when no reference is given, so no inner case matches and the result
            // stays an empty string.
            Brimelor.Shared.Enums.DocumentGeneralType docRefType = Brimelor.Shared.Enums.DocumentGeneralType.Empty;
            if (p_IdDocumentReference.HasValue)
            {
                DocumentReferenceBLL docRefBLL = new DocumentReferenceBLL(li);
                DocumentReference docRef = docRefBLL.GetReference(p_IdDocumentReference.Value);
                DocumentInfo docInfo = docRef.DocumentInfo;
                DocumentID = docInfo.IdDocument;
                docRefType = docInfo.DocumentType;
            }

            switch (p_ParameterValue)
            {
                case "token":
                    switch (docRefType)
                    {
                        // Only AVC documents produce a token; every other document type leaves the
                        // result empty.
                        case Brimelor.Shared.Enums.DocumentGeneralType.AVC:
                            AVCBLL avcBll = new AVCBLL(li);
                            AVC avc = new AVC();
                            avc = avcBll.SelectAVCbyIdAVC(DocumentID);
                            TokenByRFCBLL tokenBLL = new TokenByRFCBLL(li);
                            IList<TokenByRFC> tokens = new List<TokenByRFC>();
                            TokenByRFC token = new TokenByRFC();
                            IList<FIEL> rfcParameters = new List<FIEL>();
                            FielBLL rfcParameterBLL = new FielBLL(li);
                            // Only active FIEL rows for the AVC's signing id are read, and the RFC
                            // is taken from the first one returned.
                            FIELFinder rfcParameterFinder = new FIELFinder() { Active = true };
                            rfcParameterFinder.IdFIEL = avc.IdRFCFirma;
                            rfcParameters = rfcParameterBLL.Select(rfcParameterFinder);
                            token.IdRFC = null;
                            token.RFC = rfcParameters[0].RFC;
                            token.Active = true;
                            tokens = tokenBLL.Select(token);
                            if (tokens.Count > 0)
                            {
                                // Several active tokens for one RFC are refused rather than
                                // picking one.
                                if (tokens.Count > 1)
                                {
                                    throw new Exceptions.SupplyTrackValidationException("Hay mas de un token activo para la firma seleccionada");
                                }
                                else
                                {
                                    TokenByRFC lastTokenRFC = new TokenByRFC();
                                    lastTokenRFC = tokens[0];
                                    // Both ends are inclusive, so a token with InitDate and
                                    // FinalDate equal to today is still accepted.
                                    if (lastTokenRFC.InitDate <= DateTime.Today && lastTokenRFC.FinalDate >= DateTime.Today)
                                    {
                                        // Null or empty prefix becomes empty; e.g. prefix "Bearer
                                        // " and Authorization "abc" give "Bearer abc".
                                        string parameterPrefix = (!string.IsNullOrEmpty(p_ParameterPrefix)) ? p_ParameterPrefix : string.Empty;
                                        result = parameterPrefix + lastTokenRFC.Authorization;
                                    }
                                    else
                                    {
                                        throw new Exceptions.SupplyTrackValidationException("El token esta vencido");
                                    }
                                }
                            }
                            else
                            {
                                throw new Exceptions.SupplyTrackValidationException("No se encontro token para el RFC seleccionado");
                            }
                            break;
                    }
                    break;
            }

            // Empty unless the token branch succeeded.
            return result;
        }
    }
}
