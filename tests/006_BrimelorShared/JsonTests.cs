/*
 * Parses a JSON object with escapes, an exponent and literals, then writes it back compactly. It
 * expects a FormatException for each malformed input and converts XML elements to JSON text.
 */
using System;
using System.Xml;
using Brimelor.Shared.Tools;
using Brimelor.Shared.UI;
using Xunit;

namespace SupplyTrack.Tests.BrimelorShared
{
    public class JsonTests
    {
        [Fact]
        public void ParsesAndWritesBackJson()
        {
            JSObject obj = JSON.ParseObject(" { \"list\" : [1, -2.5e1, true, null], \"text\": \"a\\u0041\\\"\\n\" } ");

            JSArray list = obj["list"].ToArray();
            Assert.Equal(4, list.Elements.Count);
            Assert.Equal(-25m, list.Elements[1].ToNumber());
            Assert.True(list.Elements[2].ToBoolean());
            Assert.True(list.Elements[3].IsNull);
            Assert.Equal("aA\"\n", obj["text"].ToString());
            Assert.Equal("{\"list\":[1,-25,true,null],\"text\":\"aA\\\"\\n\"}", obj.GetJavaScript());
        }

        [Theory]
        [InlineData("{\"a\":1")]        // object not closed
        [InlineData("{\"a\" 1}")]       // missing ':'
        [InlineData("{\"a\":\"x}")]     // string not closed
        [InlineData("{\"a\":1.}")]      // fraction without digits
        [InlineData("{\"a\":tru}")]     // bad literal
        public void RejectsMalformedJson(string json)
        {
            Assert.Throws<FormatException>(() => JSON.ParseObject(json));
        }

        [Fact]
        public void ConvertsXmlToJson()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<r id=\"7\"><i>a/b</i><i>c</i><one>x</one><node k=\"v\">t</node></r>");
            XmlJsonConverter converter = new XmlJsonConverter();

            // Attributes and child elements become properties, and the repeated i elements become
            // an array. An element with attributes keeps its text under "text", and '/' is written
            // as \/.
            Assert.Equal("{\"id\":\"7\",\"i\":[\"a\\/b\",\"c\"],\"one\":\"x\",\"node\":{\"k\":\"v\",\"text\":\"t\"}}",
                converter.GetJsonObject(doc.DocumentElement));

            // An XPath listed in ArrayXPaths forces an array even for a single element.
            converter.ArrayXPaths.Add("/r/one");
            Assert.Contains("\"one\":[\"x\"]", converter.GetJsonObject(doc.DocumentElement));
        }
    }
}
