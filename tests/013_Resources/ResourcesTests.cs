/*
 * Reads the generated resource classes by reflection from the SupplyTrack assembly, switching the
 * thread's UI culture around each read so the static property returns that culture's text. The
 * checks cover one key in both languages, a format string with two arguments, and that no string
 * key of three classes is empty in either culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace SupplyTrack.Tests.Strings
{
    // 013's App_GlobalResources classes (global namespace Resources, internal as ASP.NET generates them) read the way
    // the pages read them: the static property, in the request's UI culture (Web.config es-MX; en for English users).
    public class ResourcesTests
    {
        static readonly Assembly App = Assembly.Load("SupplyTrack");

        static string Read(string cls, string key, string culture)
        {
            // The prior culture is restored in finally, so a failed read does not leave later
            // tests in another culture.
            var prior = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                // The properties are static and internal, hence NonPublic; throwOnError makes a
                // missing class throw instead of returning null.
                var p = App.GetType("Resources." + cls, true).GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic);
                return (string)p.GetValue(null);
            }
            finally { Thread.CurrentThread.CurrentUICulture = prior; }
        }

        [Fact]
        public void KeyReadsInSpanishAndEnglish()
        {
            // Resources.SupplyTrack.InvoiceNumber: a first-commit designer property
            Assert.Equal("Número de factura", Read("SupplyTrack", "InvoiceNumber", "es-MX"));
            Assert.Equal("Invoice number", Read("SupplyTrack", "InvoiceNumber", "en-US"));
        }

        [Fact]
        public void PlaceholderMessageFormats()
        {
            // Prepedimento: String.Format(Resources.SupplyTrack.AduanaInvalida, strClaveAduana, arrGlosa[2])
            string text = String.Format(Read("SupplyTrack", "AduanaInvalida", "es-MX"), "470", "3001234");
            // Only checks that both arguments appear, not where, so the wording may change.
            Assert.Contains("470", text);
            Assert.Contains("3001234", text);
        }

        [Theory]
        [InlineData("SupplyTrack")]
        [InlineData("LogMessages")]
        [InlineData("Errors")]
        public void EveryKeyHasATextInBothLanguages(string cls)
        {
            // Only string properties are keys: the class's ResourceManager and Culture properties
            // are not strings.
            var keys = App.GetType("Resources." + cls, true).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string)).Select(p => p.Name).ToList();
            // Guards against an empty key list passing the loop below with nothing checked.
            Assert.NotEmpty(keys);
            foreach (var culture in new[] { "es-MX", "en-US" })
                Assert.Empty(keys.Where(k => String.IsNullOrEmpty(Read(cls, k, culture))));
        }
    }
}
