/*
 * Writes each log entry to its own file, then prunes older files whose combined size exceeds a
 * limit. File names are built from a prefix, a local timestamp with milliseconds, an optional hint
 * and a suffix. Every Save overload funnels into the Stream version. That version holds a lock on
 * the logger, so writes and pruning from several threads do not interleave.
 */
namespace Brimelor.Shared.Tools
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;

	public class FileLogger
	{
		private readonly string base_directory; // or absolute path
		private readonly string file_prefix;
		private readonly string file_suffix;
		private readonly long max_length;

		public FileLogger(string directory, string prefix, string suffix, long maxLength)
		{
			this.base_directory = directory;
			this.file_prefix = prefix;
			this.file_suffix = suffix;
			this.max_length = maxLength;
		}

		public string Save(XmlNode node, string hint)
		{
			// A null node or null text yields an empty file rather than an error.
			return this.Save(node != null ? node.OuterXml : string.Empty, hint);
		}

		public string Save(string text, string hint)
		{
			return this.Save(Encoding.UTF8.GetBytes(text??""), hint);
		}

		public string Save(byte[] data, string hint)
		{
			using (MemoryStream stream = new MemoryStream(data??new byte[0])) {
				return this.Save(stream, hint);
			}
		}

		public string Save(Stream stream, string hint)
		{
			lock (this) {
				// determine matching directory
				string directory;
				if (Path.IsPathRooted(this.base_directory)) {
					directory = this.base_directory;
				} else {
					// A relative directory is resolved against the application's base directory.
					directory = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, this.base_directory);
				}

				if (!Directory.Exists(directory)) { // create path
					Directory.CreateDirectory(directory);
				}

				// store at new file
				string filename = Path.Combine(directory, this.generate_filename(hint));
				// CreateNew throws if the name already exists, e.g. two saves with the same hint
				// within one millisecond.
				using (FileStream file = new FileStream(filename, FileMode.CreateNew, FileAccess.Write)) {
					// Copies from the stream's current position to its end.
					StreamTool.Pipeline(stream, file);
				}

				// validate log length
				this.validate_log_length(directory);

				// return filename
				return filename;
			}
		}

		private string generate_filename(string hint)
		{
			StringBuilder sb = new StringBuilder();
			if (!String.IsNullOrEmpty(this.file_prefix)) {
				sb.Append(this.file_prefix);
			}
			sb.Append(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			if (!String.IsNullOrEmpty(hint)) {
				sb.Append('_');
				sb.Append(hint);
			}
			if (!String.IsNullOrEmpty(this.file_suffix)) {
				sb.Append(this.file_suffix);
			}
			return FileTool.ToInternetFileName(sb.ToString());
		}

		private void validate_log_length(string directory)
		{
			// A limit of zero or less turns pruning off.
			if (this.max_length > 0) {
				DirectoryInfo dir = new DirectoryInfo(directory);
				FileInfo[] files = dir.GetFiles(this.file_prefix + "*" + this.file_suffix);

				// newest files at top
				Array.Sort<FileInfo>(files, (a, b) =>
				{
					if (a.CreationTimeUtc < b.CreationTimeUtc) return 1;
					if (a.CreationTimeUtc > b.CreationTimeUtc) return -1;
					return 0;
				});

				long length = 0;
				// Sums sizes from newest to oldest and deletes every file from the one that
				// crosses the limit onward. For example, with a 1000-byte limit and newest sizes
				// 400, 500 and 300, the 300-byte file is deleted. A newest file that alone exceeds
				// the limit is deleted too.
				foreach (FileInfo info in files) {
					length += info.Length;
					if (length > this.max_length) {
						info.Delete();
					}
				}
			}
		}
	}
}
