/*
 * Holds six string values in a plain mutable object, each exposed through a public read/write
 * property over its own private field.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;

namespace SupplyTrack.Objects.AVCAPI.PostPedimentos
{
    public class Aga15
    {
        string _folio;
        string _mercancia;
        string _nombre;
        string _apellido_paterno;
        string _apellido_materno;
        string _otros;

        /// <summary>
        /// Each property passes values straight through to its field with no checks, so null and
        /// empty strings are kept as given, and an unset value stays null.
        /// </summary>
        public string folio { get { return this._folio; } set { this._folio = value; } }
        public string mercancia { get { return this._mercancia; } set { this._mercancia = value; } }
        public string nombre { get { return this._nombre; } set { this._nombre = value; } }
        public string apellido_paterno { get { return this._apellido_paterno; } set { this._apellido_paterno = value; } }
        public string apellido_materno { get { return this._apellido_materno; } set { this._apellido_materno = value; } }
        public string otros { get { return this._otros; } set { this._otros = value; } }
    }

}
