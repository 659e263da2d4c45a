using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SupplyTrack.Tests")]

namespace Dundas.Gauges.WebControl
{
    /// <summary>
    /// Serialization visibility of a property: <see cref="a"/> 0 hides it from the serializer, 1 writes it as an
    /// attribute, 2 as an element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class ba : Attribute
    {
        internal readonly int a;

        internal ba(int visibility)
        {
            this.a = visibility;
        }
    }

    /// <summary>What the gauge serializer saves, loads and resets.</summary>
    public enum SerializationContent
    {
        /// <summary>Every property.</summary>
        All,
        /// <summary>The properties that SerializableContent names and NonSerializableContent does not.</summary>
        Custom
    }

    /// <summary>Format of the gauge image.</summary>
    public enum ImageType
    {
        Bmp,
        Png,
        /// <summary>Flash output is rendered by the browser plug-in; saved to a file it is written as PNG.</summary>
        Flash
    }
}
