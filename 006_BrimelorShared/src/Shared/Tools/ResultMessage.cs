/*
 * Collects timestamped messages of type Error, Warning, Information or Debug. It renders them
 * either as log-style text or as a simple list. Empty texts are dropped on entry, and counts are
 * recomputed from the list on each call. Merging another collection re-sorts everything by time.
 */
namespace Brimelor.Shared.Tools
{
	using System;
	using System.Collections.Generic;
	using System.Text;

    public class ResultMessages
	{
		private readonly List<ResultMessage> messages;

		public ResultMessages()
		{
			this.messages = new List<ResultMessage>();
		}

		public void Add(ResultType type, string text)
		{
			// Null or empty text is dropped without notice.
			if (!String.IsNullOrEmpty(text)) {
				this.messages.Add(new ResultMessage(type, text));
			}
		}

		public void Add(ResultMessages messages)
		{
			this.messages.AddRange(messages.messages);

			// List.Sort is not stable, so messages with equal timestamps may change their relative
			// order.
			this.messages.Sort((a,b) => {
				if (a.Date < b.Date) return -1;
				if (a.Date > b.Date) return 1;

				return 0;
			});
		}

		public void AddMessage(string message)
		{
			this.Add(ResultType.Information, message);
		}

		public void AddException(Exception ex)
		{
			// Records the message as an error. The full chain of exception types, messages and
			// stack traces goes into a separate debug entry.
			this.Add(ResultType.Error, ex.Message ?? ex.ToString());

			StringBuilder sb = new StringBuilder();
			for (Exception e = ex; e != null; e = e.InnerException) {
				sb.AppendLine(e.GetType().FullName + (e.Message != null ? ": " + e.Message : ""));
				sb.AppendLine(e.StackTrace);
			}

			this.Add(ResultType.Debug, sb.ToString());
		}

		public void AddError(string message)
		{
			this.Add(ResultType.Error, message);
		}

		public void AddWarning(string message)
		{
			this.Add(ResultType.Warning, message);
		}

		public void AddDebug(string message)
		{
			this.Add(ResultType.Debug, message);
		}

		public bool HasErrors
		{
			get { return this.ErrorCount > 0; }
		}

		public bool HasWarnings
		{
			get { return this.WarningCount > 0; }
		}

		public bool IsSuccessful
		{
			get { return this.ErrorCount == 0; }
		}

		public string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			foreach (ResultMessage r in this.messages) {
				if (!String.IsNullOrEmpty(r.Text)) {
					// Blank lines are removed. For example, an error "a\r\n\r\nb" renders as
					// "[date E] a" followed by a tab-indented "b".
					string[] sentences = r.Text.Split(new char[]{'\n', '\r'}, StringSplitOptions.RemoveEmptyEntries);

					buffer.Append("[" + r.Date.ToString("yyyy-MM-dd HH:mm:ss") + " ");
					switch (r.Type) {
						case ResultType.Debug: buffer.Append('D'); break;
						case ResultType.Error: buffer.Append('E'); break;
						case ResultType.Information: buffer.Append('I'); break;
						case ResultType.Warning: buffer.Append('W'); break;
					}
					buffer.Append("] ");

					for (int i = 0; i < sentences.Length; i++) {
						if (i > 0) {
							buffer.AppendLine();
							buffer.Append("\t");
						}
						buffer.Append(sentences[i]);
					}
					buffer.AppendLine();
				}
			}

			return buffer.ToString();
		}

		public string ToSimpleList(string separator, params ResultType[] types) // separator = <br/>
		{
			List<ResultType> query = new List<ResultType>(types);
			StringBuilder buffer = new StringBuilder();

			int i = 0;
			foreach (ResultMessage r in this.messages) {
				// An empty types list includes every message; included entries are joined with
				// "<br/>".
				if (query.Count == 0 || query.Contains(r.Type)) {
					if (i > 0) buffer.Append("<br/>");
					buffer.Append(r.Text);
					i++;
				}
			}

			return buffer.ToString();
		}

		/// <summary>
		/// Scans the whole list on each read, as do WarningCount, HasErrors, HasWarnings and
		/// IsSuccessful, which build on these counts.
		/// </summary>
		public int ErrorCount
		{
			get {
				int sum = 0;
				foreach (ResultMessage m in this.messages) {
					if (m.Type == ResultType.Error) sum++;
				}
				return sum;
			}
		}

		public int WarningCount
		{
			get {
				int sum = 0;
				foreach (ResultMessage m in this.messages) {
					if (m.Type == ResultType.Warning) sum++;
				}
				return sum;
			}
		}
	}

	public class ResultMessage
	{
		public readonly ResultType Type;
		public readonly DateTime Date;
		public readonly string Text;

		public ResultMessage(ResultType type, string text)
		{
			this.Type = type;
			this.Text = text;
			// Local time of creation, used both for ordering when merging and for display.
			this.Date = DateTime.Now;
		}
	}
}
