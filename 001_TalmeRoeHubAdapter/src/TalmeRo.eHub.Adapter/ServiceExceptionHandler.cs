/*
 * Runs a service call and turns WCF failures into the adapter's own exceptions, so callers of
 * eHubAdapter and eHubRegistration see LoginException, AccessDeniedException,
 * RegistrationException or eHubAdapterException. The exception type is checked first, then fixed
 * text in the message or in the inner exception. Exceptions outside CommunicationException and its
 * subtypes pass through unchanged.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    internal class ServiceExceptionHandler
    {
        /// <summary>
        /// Catch order matters. The two security exceptions and FaultException all derive from
        /// CommunicationException, and the typed FaultException&lt;ApplicationFault&gt; must come
        /// before the generic FaultException so that typed faults keep their detail.
        /// </summary>
        public static void RunEHubAction(Action eHubMethod)
        {
            try
            {
                eHubMethod.Invoke();
            }
            catch (MessageSecurityException exp)
            {
                if (exp.InnerException != null && exp.InnerException.Message.StartsWith("ClientID or Password invalid."))
                {
                    throw new LoginException();
                }

                // The phrase is matched against the whole ToString text, so it can appear in the
                // message or in any inner exception.
                if (exp.ToString().Contains("An error occurred when verifying security for the message."))
                {
                    throw new eHubAdapterException("Unable to verify security for the message. \r\nIn most cases it is because your computer clock is 5 minutes behind or ahead of the computer clock on server providing the messaging service. Please check and adjust your clock time with UTC and try again. \r\nIf error continues to happen, please contact to TalmeRo support.", exp);
                }
                // Any other message security error keeps its full ToString text, stack trace
                // included, but the original is not attached as the inner exception.
                throw new eHubAdapterException(exp.ToString());
            }
            catch (System.ServiceModel.Security.SecurityAccessDeniedException)
            {
                throw new AccessDeniedException();
            }
            catch (FaultException<ApplicationFault> exp)
            {
                // An empty or default reason means the fault detail carries the information, so
                // its error message and per-message dictionary are passed on.
                if (string.IsNullOrEmpty(exp.Reason.ToString()) || exp.Reason.ToString().StartsWith("The creator of this fault did not specify a Reason"))
                {
                    var ex = new eHubAdapterException(exp.Detail.ErrorMessage, exp.Detail.MessageExceptionDictionary);
                    throw ex;
                }

                // Example: "Call failed. Reason: Queue full" splits into two fragments, and "Queue
                // full" becomes the message. No marker, a leading marker, or several markers give
                // a different count, and then the full message is used.
                var fragments = exp.Message.Split(new string[] { "Reason: " }, StringSplitOptions.RemoveEmptyEntries);
                if (fragments.Length == 2)
                {
                    throw new eHubAdapterException(fragments[1]);
                }
                throw new eHubAdapterException(exp.Message);
            }
            catch (FaultException exp)
            {
                // Licensing failures are recognised by fixed phrases in the fault message and
                // reported as RegistrationException.
                if (exp.Message.Contains("not a valid ediEnterprise licence code.") ||
                    exp.Message.Contains(
                        "Client 's licence Organisation PK doesn't match the Organisation Record from ediProd"))
                {
                    throw new RegistrationException(exp.Message);
                }

                if (exp.Message.Equals("Email address missing."))
                {
                    throw new RegistrationException("Your ediEnterprise system is currently not synchronized with the TalmeRo licensing server.\r\nPlease confirm that your email service tasks are running and do not show any error logs regarding sending or receiving emails.\r\nAfterwards please verify ediEnterprise > Help > About > 'Last Communication': If the date is not recent, restart your email service tasks, wait 5 minutes and then check this date again. If the date has not been updated, please contact TalmeRo Support.");
                }

                // Any other untyped fault keeps the original as the inner exception.
                throw new eHubAdapterException(exp.Message, exp);
            }
            catch (CommunicationException exp)
            {
                // Remaining communication errors become eHubAdapterException with the full
                // ToString text.
                throw new eHubAdapterException(exp.ToString());
            }
        }
    }
}
