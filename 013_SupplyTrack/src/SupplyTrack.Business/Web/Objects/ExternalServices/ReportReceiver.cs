/*
 * Data holder linking one receiver email to a scheduled report configuration id; the properties
 * store values without any checks.
 */
namespace SupplyTrack.Objects
{
	public class ReportReceiver
	{
		private int m_IdScheduledReportConfig;
		private string m_ReceiverEmail;

		public int IdScheduledReportConfig
		{
			get
			{
				return m_IdScheduledReportConfig;
			}
			set
			{
				m_IdScheduledReportConfig = value;
			}
		}
		public string ReceiverEmail
		{
			get
			{
				return m_ReceiverEmail;
			}
			set
			{
				m_ReceiverEmail = value;
			}
		}
	}
}
