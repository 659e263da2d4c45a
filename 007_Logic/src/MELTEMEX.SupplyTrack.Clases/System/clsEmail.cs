/*
 * Sends HTML email through the System.Web.Mail SMTP classes, with overloads that address the To
 * field or only Bcc, each optionally with file attachments. Every method builds a MailMessage,
 * sets the static SmtpSend server and sends it. Each returns true when Send completes and false on
 * any exception, so callers get no error detail.
 */
using System;

namespace MELTEMEX.SupplyTrack.Clases
{
	public class clsEmail
	{
		public clsEmail() {}

		/// <summary>
		/// Sends one HTML message to Para, adding CC only when it is non-null and non-empty; a null
		/// De or Para throws on Trim and so yields false.
		/// </summary>
		public static bool EnviarEmail(string ServidorSMTP, string De, string Para, string Asunto, string Cuerpo, string CC)
		{
			try
			{
				System.Web.Mail.MailMessage myMail = new System.Web.Mail.MailMessage();
				myMail.From = De.Trim();
				myMail.To = Para.Trim();
				if (CC != null && CC != "")
					myMail.Cc = CC.Trim();
				myMail.Subject = Asunto;
				myMail.BodyFormat = System.Web.Mail.MailFormat.Html;
				myMail.Body = Cuerpo;
				// SmtpServer is static and shared by every sender in the process, so each method
				// sets it right before its own Send.
				System.Web.Mail.SmtpMail.SmtpServer = ServidorSMTP;
				System.Web.Mail.SmtpMail.Send(myMail);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same as the plain send, plus attachments listed in Archivo.
		/// </summary>
		public static bool EnviarEmail(string ServidorSMTP, string De, string Para, string Asunto, string Cuerpo, string Archivo, string CC) 
		{
			try
			{
				System.Web.Mail.MailMessage myMail = new System.Web.Mail.MailMessage();
				myMail.From = De.Trim();
				myMail.To = Para.Trim();
				if (CC != null && CC != "")
					myMail.Cc = CC.Trim();
				myMail.Subject = Asunto;
				myMail.BodyFormat = System.Web.Mail.MailFormat.Html;
				myMail.Body = Cuerpo;
				System.Web.Mail.SmtpMail.SmtpServer = ServidorSMTP;
				// Archivo is a comma-separated path list: "a.pdf, b.xls" gives two attachments
				// after trimming, and an empty Archivo gives one empty entry.
				string[] arrArchivos = Archivo.Split(',');
				for(int i = 0; i < arrArchivos.Length; i++)
				{
					// A failure on any path returns false before anything is sent.
					System.Web.Mail.MailAttachment ArchAdjunto = new System.Web.Mail.MailAttachment(arrArchivos[i].ToString().Trim(), System.Web.Mail.MailEncoding.Base64); 
					myMail.Attachments.Add(ArchAdjunto); 
					ArchAdjunto = null;
				}
				System.Web.Mail.SmtpMail.Send(myMail);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Direcciones goes only into Bcc and no To is set, so recipients do not see each other's
		/// addresses.
		/// </summary>
		public static bool EnviarMasivo(string ServidorSMTP, string De, string Direcciones, string Asunto, string Cuerpo, string CC) 
		{
			try
			{
				System.Web.Mail.MailMessage myMail = new System.Web.Mail.MailMessage();
				myMail.From = De.Trim();
				myMail.Bcc = Direcciones.Trim();
				if (CC != null && CC != "")
					myMail.Cc = CC.Trim();
				myMail.Subject = Asunto;
				myMail.BodyFormat = System.Web.Mail.MailFormat.Html;
				myMail.Body = Cuerpo;
				System.Web.Mail.SmtpMail.SmtpServer = ServidorSMTP;
				System.Web.Mail.SmtpMail.Send(myMail);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool EnviarMasivo(string ServidorSMTP, string De, string Direcciones, string Asunto, string Cuerpo, string Archivo, string CC)
		{
			try
			{
				System.Web.Mail.MailMessage myMail = new System.Web.Mail.MailMessage();
				// Unlike the other overloads, De, Direcciones and CC are used here without
				// trimming.
				myMail.From = De;
				myMail.Bcc = Direcciones;
				if (CC != null && CC != "")
					myMail.Cc = CC;
				myMail.Subject = Asunto;
				myMail.BodyFormat = System.Web.Mail.MailFormat.Html;
				myMail.Body = Cuerpo;
				System.Web.Mail.SmtpMail.SmtpServer = ServidorSMTP;
				string[] arrArchivos = Archivo.Split(',');
				for(int i = 0; i < arrArchivos.Length; i++)
				{
					System.Web.Mail.MailAttachment ArchAdjunto = new System.Web.Mail.MailAttachment(arrArchivos[i].ToString().Trim(), System.Web.Mail.MailEncoding.Base64); 
					myMail.Attachments.Add(ArchAdjunto); 
					ArchAdjunto = null;
				}
				System.Web.Mail.SmtpMail.Send(myMail);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
