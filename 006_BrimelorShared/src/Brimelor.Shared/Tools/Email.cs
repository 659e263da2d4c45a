/*
 * Builds a mailto link and assigns it to a Web Forms HyperLink. The To recipients follow the
 * "Mailto:" text, then subject, CC and Body are appended as query parameters, the first with '?'
 * and later ones with '&'. The control is data-bound afterwards.
 */
using System;
using System.Collections.Generic;
using System.Web.Mail;
using System.Web.UI.WebControls;

namespace Brimelor.Shared.Tools
{
    public static class EmailTools
    {
        public static void MailToByHyperlink(HyperLink ObjHyperlynk, List<string> To, string subject, IList<string> CC, string Body)
        {
            // Counts the parameters appended so far, starting at -1 so that the first one gets
            // '?'.
            int Count_Parameter = -1;
            int Counter = 0;
            string ParameterSeparator = "";
            string Recipients = "";
            string mailTo = "Mailto:";

            if (To != null)
            {
                if (To.Count > 0)
                {
                    Counter = 0;
                    foreach (string Mail in To)
                    {
                        // Entries must be non-null, since Trim is called on each one; blank
                        // entries are left out.
                        if (Mail.Trim() != "")
                            Recipients = (Counter == 0) ? Mail : Recipients + ";" + Mail;

                        Counter++;
                    }
                    mailTo = mailTo + Recipients;

                }
            }
            if (!string.IsNullOrEmpty(subject))
            {
                Count_Parameter++;
                ParameterSeparator = (Count_Parameter == 0) ? "?" : "&";
                mailTo = mailTo + ParameterSeparator + "subject=" + subject;
            }
            if (CC != null)
            {
                // A non-empty CC list always adds the CC parameter, even when all its entries are
                // blank.
                if (CC.Count > 0)
                {
                    Count_Parameter++;
                    ParameterSeparator = (Count_Parameter == 0) ? "?" : "&";
                    Counter = 0;
                    Recipients = "";
                    foreach (string Mail in CC)
                    {
                        if (Mail.Trim() != "")
                            Recipients = (Counter == 0) ? Mail : Recipients + ";" + Mail;

                        Counter++;
                    }
                    mailTo = mailTo + ParameterSeparator + "CC=" + Recipients;

                }
            }
            if (!string.IsNullOrEmpty(Body))
            {
                Count_Parameter++;
                ParameterSeparator = (Count_Parameter == 0) ? "?" : "&";
                // For example, To [a, b], subject Hi, no CC and Body x give
                // Mailto:a;b?subject=Hi&Body=x.
                mailTo = mailTo + ParameterSeparator + "Body=" + Body;
            }
            ObjHyperlynk.NavigateUrl = mailTo;
            ObjHyperlynk.DataBind();
        }
    }
}
