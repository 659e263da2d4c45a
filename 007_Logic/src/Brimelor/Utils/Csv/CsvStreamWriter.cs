/*
 * Writes comma-separated rows to a TextWriter, one line per WriteRow call. Each cell is wrapped in
 * double quotes only when it contains a comma, a quote or a control character, and any inner quote
 * is doubled. Dispose only flushes and leaves closing the writer to its owner.
 */
using System;
using System.IO;
using System.Collections;

namespace SupplyTrack.Tools
{
    public class CsvStreamWriter : IDisposable
    {
        private readonly TextWriter stream;

        public CsvStreamWriter(TextWriter stream)
        {
            this.stream = stream;
        }

        private void _writeCell(object value)
        {
            // convert value to string
            string text;
            // A null cell is written as an empty field.
            if (value != null)
                text = value.ToString();
            else
                text = String.Empty;

            // check if it has to be quoted
            bool quotes = false;
            int i;
            for (i = 0; i < text.Length; i++)
            {
                // Control characters below 32 include CR, LF and tab, so line breaks stay inside
                // quotes; for example a,b is written as "a,b", and say "hi" becomes "say ""hi""".
                if (text[i] < 32 || text[i] == ',' || text[i] == '\"')
                {
                    quotes = true;
                    break;
                }
            }

            if (quotes)
                stream.Write('\"');

            for (i = 0; i < text.Length; i++)
            {
                if (text[i] == '\"')
                    stream.Write('\"'); // double " into ""
                stream.Write(text[i]);
            }

            if (quotes)
                stream.Write('\"');
        }

        public void WriteRow(IEnumerable cells)
        {
            // A null cell list still ends the line, which produces an empty row.
            if (cells != null)
            {
                // write delimiters
                int index = 0;
                foreach (object o in cells)
                {
                    if (index > 0)
                        stream.Write(',');

                    // write cell
                    _writeCell(o);

                    index++;
                }
            }

            // end of row
            stream.WriteLine();
        }



        #region IDisposable Members

        public void Dispose()
        {
            this.stream.Flush();
        }

        #endregion
    }
}
