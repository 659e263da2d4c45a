/*
 * Copies streams in 10 KB chunks until Read returns zero, without rewinding or closing either
 * stream.
 */
namespace Brimelor.Shared.Tools
{
	using System.IO;

	public static class StreamTool
	{
		public static byte[] ReadFully(Stream input)
		{
			using (MemoryStream ms = new MemoryStream()) {
				StreamTool.Pipeline(input, ms);
				return ms.ToArray();
			}
		}

		public static void Pipeline(Stream input, Stream output)
		{
			byte[] buffer = new byte[10240];
			int length;

			while ((length = input.Read(buffer, 0, buffer.Length)) > 0) {
				output.Write(buffer, 0, length);
			}
		}
	}
}
