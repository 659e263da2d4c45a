using System.Text;
using System.IO;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase que codifica el texto generado en XML en UTF-8 y permite
    /// interpretar caracteres tales como ” y ‘ y acentos
    /// </summary>
    public class UTF8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
