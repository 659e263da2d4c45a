using System;
using System.Linq;
using System.Text;

using System.Web;
using System.IO;
using SupplyTrack.Tools;

namespace SupplyTrack.Tools

{
    /// <summary>
    /// Represents a querystring parameter.
    /// </summary>
    /// <typeparam name="T">Parameter underlying type.</typeparam>
    public abstract class UrlParameter<T>
    {
        /// <summary>
        /// Gets the querystring field name.
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// Gets a value indicating whether this instance is an encrypted parameter.
        /// </summary>
        public readonly bool Encrypted;


        /// <summary>
        /// Gest the parameter value.
        /// </summary>
        public T Value { get { return this.Parse(ValueString); } }
        /// <summary>
        /// Gets a value indicating whether this parameter is defined in querystring.
        /// </summary>
        public bool IsDefined { get { return (ValueString != null); } }
        /// <summary>
        /// Gets a value indicating whether this parameter has a value defined in querystring.
        /// </summary>
        public bool HasValue { get { return !String.IsNullOrEmpty(ValueString); } }
        /// <summary>
        /// Gets the parameter value as text.
        /// </summary>
        public string ValueString
        {
            get
            {
                string value = HttpContext.Current.Request.QueryString[Name];
                if (Encrypted) value = Crypto.Decrypt(value);
                return value;
            }
        }

        /// <summary>
        /// Parses the querystring value to obtain the underlying type.
        /// </summary>
        /// <param name="value">The value to be parsed.</param>
        /// <returns>The parsed value.</returns>
        public abstract T Parse(object value);

        /// <summary>
        /// Formats a value to be placed in a querystring.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <returns>The formatted value.</returns>
        public abstract string Format(T value);




        /// <summary>
        /// Initializes an instance of <see cref="UrlParameter"/>.
        /// </summary>
        /// <param name="name">The querystring field name.</param>
        public UrlParameter(string name)
            : this(name, false)
        {
        }


        /// <summary>
        /// Initializes an instance of <see cref="UrlParameter"/>.
        /// </summary>
        /// <param name="name">The querystring field name.</param>
        /// <param name="encrypted">Indicates if the parameter will be encrypted.</param>
        public UrlParameter(string name, bool encrypted)
        {
            this.Name = name;
            this.Encrypted = encrypted;
        }

        /// <summary>
        /// Creates and formats a querystring parameter.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <returns></returns>
        public string ToString(T value)
        {
            StringBuilder sb = new StringBuilder(this.Name);
            string s = this.Format(value) ?? String.Empty; if (this.Encrypted) s = Crypto.Encrypt(s);
            s = Uri.EscapeDataString(s);
            if (!String.IsNullOrEmpty(s)) { sb.Append('='); sb.Append(s); }
            return sb.ToString();
        }

        /// <summary>
        /// Creates and formats a querystring parameter.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <returns></returns>
        public string ToString(object value)
        {
            return this.ToString(this.Parse(value));
        }
    }

    /// <summary>
    /// Represents a binary value querystring parameter.
    /// </summary>
    /// <typeparam name="T">Parameter underlying type.</typeparam>
    public abstract class UrlParameterBinary<T> : UrlParameter<T>
    {
        #region Constructors
        /// <summary>
        /// Initializes an instance of <see cref="UrlParameterBinary"/>.
        /// </summary>
        /// <param name="name">The querystring field name.</param>
        public UrlParameterBinary(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Initializes an instance of <see cref="UrlParameterBinary"/>.
        /// </summary>
        /// <param name="name">The querystring field name.</param>
        /// <param name="encrypted">Indicates if the parameter will be encrypted.</param>
        public UrlParameterBinary(string name, bool encrypted)
            : base(name, encrypted)
        {
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Encodes the parameter value to be formatted.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <param name="outputStream">The output stream.</param>
        protected abstract void Encode(T value, Stream outputStream);

        /// <summary>
        /// Decodes the parameter value to be formatted.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <returns></returns>
        protected abstract T Decode(Stream inputStream);
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Parses the querystring value to obtain the underlying type.
        /// </summary>
        /// <param name="value">The value to be parsed.</param>
        /// <returns>The parsed value.</returns>
        public override T Parse(object value)
        {
            if (value is T) return (T)value;

            if (value != null)
            {
                string str = value.ToString();
                try
                {
                    byte[] bcode = Convert.FromBase64String(str);
                    return this.Decode(new MemoryStream(bcode));
                }
                catch { }
            }

            return default(T);
        }

        /// <summary>
        /// Formats a value to be placed in a querystring.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <returns>The formatted value.</returns>
        public override string Format(T value)
        {
            MemoryStream mems = new MemoryStream();
            this.Encode(value, mems);
            return Convert.ToBase64String(mems.ToArray());
        }
        #endregion
    }

    /// <summary>
    /// Represents a <see cref="BinaryMap"/> serializable querystring parameter.
    /// </summary>
    /// <typeparam name="T">Parameter underlying type.</typeparam>
    public abstract class UrlParameterBinaryMap<T> : UrlParameterBinary<T>
    {
        #region Constructors
        /// <summary>
        /// Initializes an instance of <see cref="UrlParameterBinaryMap"/>.
        /// </summary>
        /// <param name="name">The querystring field name.</param>
        public UrlParameterBinaryMap(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Initializes an instance of <see cref="UrlParameterBinaryMap"/>.
        /// </summary>
        /// <param name="name">The querystring field name.</param>
        /// <param name="encrypted">Indicates if the parameter will be encrypted.</param>
        public UrlParameterBinaryMap(string name, bool encrypted)
            : base(name, encrypted)
        {
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Encodes the parameter value into a <see cref="BinaryMap"/> to be formatted.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <param name="map">The binary map.</param>
        protected abstract void Encode(T value, BinaryMap map);

        /// <summary>
        /// Decodes the parameter value from a <see cref="BinaryMap"/>.
        /// </summary>
        /// <param name="map">The binary map.</param>
        /// <returns></returns>
        protected abstract T Decode(BinaryMap map);
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Encodes the parameter value to be formatted.
        /// </summary>
        /// <param name="value">The value to be formatted.</param>
        /// <param name="outputStream">The output stream.</param>
        protected override void Encode(T value, Stream outputStream)
        {
            BinaryMap map = new BinaryMap();
            this.Encode(value, map);
            map.Write(outputStream);
        }

        /// <summary>
        /// Decodes the parameter value to be formatted.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <returns></returns>
        protected override T Decode(Stream inputStream)
        {
            BinaryMap map = BinaryMap.Read(inputStream);
            return this.Decode(map);
        }
        #endregion
    }
}
