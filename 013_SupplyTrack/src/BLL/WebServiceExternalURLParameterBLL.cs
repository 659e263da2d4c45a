/*
 * Fills a numbered URL placeholder with a number read from an XML document, picking the element
 * named by the parameter whose number matches the placeholder.
 */
using System.Text.RegularExpressions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections.Generic;
using System;

using BrimelorD.Logic;
using System.Xml;



namespace SupplyTrack.BLL
{
    public class WebServiceExternalURLParameterBLL : GenericBLL<WebServiceExternalURLParameter, WebServiceExternalURLParameterDAL, int, WebServiceExternalURLParameter>
    {
        public WebServiceExternalURLParameterBLL(LoginInfo li) : base(li) { }

        public string ReplaceValueURL(string p_URL, IList<WebServiceExternalURLParameter> p_listURLParameters, XmlDocument p_XML)
        {
            // Matches a brace-wrapped single digit such as {1}; only the first match chooses the
            // parameter.
            Regex l_RegexUrl = new Regex("{[0-9]}");
            Match l_ResultRegEx;
            l_ResultRegEx = l_RegexUrl.Match(p_URL);
            String l_ParameterNumber = String.Empty;
            String l_ValueResult;

            if (l_ResultRegEx.Success)
            {
                Regex l_RegexNumber = new Regex("[0-9]");
                Match l_ResultNumber = l_RegexNumber.Match(l_ResultRegEx.Value);

                l_ParameterNumber = l_ResultNumber.Value;

                foreach (WebServiceExternalURLParameter l_URLPara in p_listURLParameters)
                {
                    if (l_URLPara.ParameterNumber == int.Parse(l_ParameterNumber))
                    {
                        XmlNodeList element = null;
                        element = p_XML.GetElementsByTagName(l_URLPara.ParameterName);

                        // Zero or several elements with that name leave the URL unchanged, and the
                        // loop moves on to later parameters.
                        if (element.Count == 1)
                        {
                            l_ValueResult = element[0].LastChild.Value;

                            Regex l_onlyNumberRegex = new Regex("\\d+");
                            Match l_ResultOnlyNumberRegEx = l_onlyNumberRegex.Match(l_ValueResult);

                            // Only the first digit run is kept, so "Order 42" gives 42; Replace
                            // swaps every {d} placeholder, not just the matched one, and with no
                            // digits removes them.
                            p_URL = l_RegexUrl.Replace(p_URL, l_ResultOnlyNumberRegEx.Value);
                            break;
                        }
                    }
                }
            }

            return p_URL;
        }
    }
}
