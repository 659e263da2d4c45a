/*
 * Geocodes a postal address by sending an HTTP GET to a configured Google Maps geocoding URL, then
 * returns the point and, when present, the viewport corners of the first result. PerformRequest
 * builds the URL through GenerateURL and GenerateAddress and checks a static in-memory cache keyed
 * by the URL's hash code. Only on a miss does it call the service, parse the XML reply and store
 * the outcome. Calls made less than a second after the previous network call pause briefly first,
 * using a shared static timestamp. The nested GoogleSignedUrl appends an HMAC-SHA1 signature to a
 * URL, using a URL-safe base64 key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net;
using System.IO;
using System.Xml.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Brimelor.Shared.Tools
{
    /// <summary>
    /// Instances are immutable once built and are created only inside PerformRequest, because the
    /// constructor is private.
    /// </summary>
    public class GeoRequest
    {
        public double Latitude { get { return lat; } }
        public double Longitude { get { return lng; } }
        /// <summary>
        /// The four viewport corners are either all set or all null, since PerformRequest parses
        /// them in one try block and clears all four on any failure.
        /// </summary>
        public double? SouthwestLatitude { get { return swLat; } }
        public double? SouthwestLongitude { get { return swLon; } }
        public double? NortheastLatitude { get { return neLat; } }
        public double? NortheastLongitude { get { return neLon; } }
        /// <summary>
        /// Local time at which the object was built; a result served from the cache keeps the time
        /// of the original fetch.
        /// </summary>
        public DateTime RequestDate { get { return rDate; } }

        private double lat;
        private double lng;
        private double? swLat;
        private double? swLon;
        private double? neLat;
        private double? neLon;
        private DateTime rDate;

        /// <summary>
        /// Shared by all callers and only written after a network response, so cache hits do not
        /// reset the throttle.
        /// </summary>
        private static DateTime lastRequestDate;
        /// <summary>
        /// Created lazily on first store; a null value records an address that returned
        /// ZERO_RESULTS.
        /// </summary>
        private static Dictionary<int, GeoRequest> cache;

        /// <summary>
        /// Note the argument order: the northeast pair comes before the southwest pair, the reverse
        /// of the field order.
        /// </summary>
        private GeoRequest(double latitude, double longitude, double? neLatitude, double? neLongitude, double? swLatitude, double? swLongitude)
        {
            lat = latitude;
            lng = longitude;
            swLat = swLatitude;
            swLon = swLongitude;
            neLat = neLatitude;
            neLon = neLongitude;
            rDate = DateTime.Now;
        }
        public override string ToString()
        {
            // Doubles are formatted with the current culture, so a culture with a comma decimal
            // separator yields something like "1,5,2,5".
            return lat + "," + lng;
        }
        /// <summary>
        /// Perform the request
        /// </summary>
        /// <param name="country"></param>
        /// <param name="state"></param>
        /// <param name="city"></param>
        /// <param name="zipCode"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public static GeoRequest PerformRequest(string country, string state, string city, string zipCode, string address, string GoogleAPIKey, string GoogleMapsAPIUrl)
        {
            // Built before the try so the catch can append the URL to the wrapped error message.
            string url = GenerateURL(country, state, city, zipCode, address, GoogleAPIKey, GoogleMapsAPIUrl);
            try
            {

                GeoRequest g = null;

                // A cached ZERO_RESULTS entry counts as cached, so a repeated unknown address
                // throws "No data" without contacting the service again.
                if (RequestCached(url))
                {
                    g = RequestFromCache(url);
                }
                else
                {
                    // wait if request is too fast
                    double seconds = (DateTime.Now - lastRequestDate).TotalSeconds;
                    // Sleeps a fixed 250 ms whenever the last call was under a second ago,
                    // whatever the exact gap; for example, a gap of 0.9 s still waits 250 ms.
                    if (seconds < 1) System.Threading.Thread.Sleep(250);

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";

                    // GetResponse throws WebException for non-success HTTP status codes, and that
                    // exception ends up wrapped by the outer catch.
                    WebResponse response = request.GetResponse();

                    // Stamped after the response arrives, so the next gap is measured from when
                    // this call finished.
                    lastRequestDate = DateTime.Now;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    XDocument xdoc = XDocument.Load(sr);

                    // A missing GeocodeResponse or status element throws NullReferenceException
                    // here, which the outer catch rewraps.
                    string status = xdoc.Element("GeocodeResponse").Element("status").Value;
                    if (status.Equals("ZERO_RESULTS"))
                    {
                        // Caches null so the miss is remembered; g stays null and the "No data"
                        // check below raises the error.
                        RequestToCache(url, null);
                    }
                    else if (status.Equals("OK"))
                    {
                        // Element returns the first matching child, so only the first result in
                        // the reply is used.
                        XElement cLocation = xdoc.Element("GeocodeResponse").Element("result").Element("geometry").Element("location");
                        XElement cViewport = xdoc.Element("GeocodeResponse").Element("result").Element("geometry").Element("viewport");

                        string lat = cLocation.Element("lat").Value;
                        string lng = cLocation.Element("lng").Value;

                        double? swLat;
                        double? swLon;
                        double? neLat;
                        double? neLon;

                        // Any failure while reading the viewport, including a missing viewport
                        // element, is swallowed so that the location alone still produces a
                        // result.
                        try
                        {
                            string strSWLat = cViewport.Element("southwest").Element("lat").Value;
                            string strSWLng = cViewport.Element("southwest").Element("lng").Value;
                            string strNELat = cViewport.Element("northeast").Element("lat").Value;
                            string strNELng = cViewport.Element("northeast").Element("lng").Value;

                            swLat = Convert.ToDouble(strSWLat);
                            swLon = Convert.ToDouble(strSWLng);
                            neLat = Convert.ToDouble(strNELat);
                            neLon = Convert.ToDouble(strNELng);
                        }
                        catch (Exception exc)
                        {
                            swLat = null;
                            swLon = null;
                            neLat = null;
                            neLon = null;
                        }

                        // Unlike the viewport, a bad lat or lng value here throws and reaches the
                        // outer catch, so nothing is cached.
                        g = new GeoRequest(Convert.ToDouble(lat), Convert.ToDouble(lng), neLat, neLon, swLat, swLon);

                        RequestToCache(url, g);
                    }
                    else
                    {
                        // Any status other than OK or ZERO_RESULTS is neither cached nor retried;
                        // the status text becomes the error message.
                        throw new Exception(status);
                    }
                }

                if (g == null) throw new Exception("No data");

                return g;
            }
            catch (Exception exc)
            {
                // Every failure, including the "No data" case, reaches the caller as a plain
                // Exception whose message ends with the full request URL and whose inner exception
                // is the original.
                throw new Exception("GeoRequest Error: " + exc.Message + " / " + url, exc);
            }
        }
        /// <summary>
        /// Produces "{GoogleMapsAPIUrl}?address={escaped address}&amp;key={GoogleAPIKey}"; the key
        /// is appended without escaping, and the result is not signed despite the local variable's
        /// name.
        /// </summary>
        private static string GenerateURL(string country, string state, string city, string zipCode, string address, string GoogleAPIKey, string GoogleMapsAPIUrl)
        {
            StringBuilder b = new StringBuilder();
            b.Append(GoogleMapsAPIUrl);
            b.Append("?address=");
            // EscapeDataString percent-encodes the commas and spaces that GenerateAddress inserts.
            b.Append(Uri.EscapeDataString(GenerateAddress(country, state, city, zipCode, address)));
            b.Append("&key=");
            b.Append(GoogleAPIKey);

            string signedUrl = b.ToString();

            return signedUrl;
        }
        /// <summary>
        /// Joins the non-empty parts with ", " in the order passed, after stripping bracketed text
        /// and trimming; for example, ("A", null, "B (x)", "  ", "C [y]") gives "A, B, C".
        /// </summary>
        private static string GenerateAddress(params string[] elements)
        {
            StringBuilder b = new StringBuilder();

            int cnt = 0;
            foreach (var element in elements)
            {
                if (element != null)
                {
                    string t = element;

                    // Round brackets are removed before square ones, so in "a[(b])" the round pair
                    // is handled first.
                    if (t.Contains('(')) t = RemoveOpenClose(t, '(', ')');
                    if (t.Contains('[')) t = RemoveOpenClose(t, '[', ']');

                    t = t.Trim();

                    if (!string.IsNullOrEmpty(t))
                    {
                        if (cnt > 0) b.Append(", ");
                        b.Append(t);
                        cnt++;
                    }
                }

            }

            return b.ToString();
        }
        /// <summary>
        /// Removes every matched start…end span, innermost first; an unmatched opener stays in
        /// place.
        /// </summary>
        private static string RemoveOpenClose(string text, char start, char end)
        {
            string t = text;

            // Holds the index of the most recent opener, so a closer always pairs with the nearest
            // opener before it.
            int? s = null;

            // The n counter is never reset, so the total scan steps across all restarts are capped
            // at 10000, and a very long or heavily nested string may be left partly unstripped.
            for (int i = 0, n = 0; (i < t.Length && n < 10000); i++, n++)
            {
                if (t[i] == start) s = i;
                if (t[i] == end && s != null)
                {
                    // Traced for "a(b(c)d)e": openers at 1 and 3; the ")" at 5 removes indices
                    // 3–5, giving "a(bd)e", and after the restart the ")" at 4 removes 1–4, giving
                    // "ae".
                    t = t.Remove((int)s, i - ((int)s) + 1);
                    s = null;
                    // Set to -1 because the loop's i++ runs next, so the scan restarts at index 0
                    // of the shortened string.
                    i = -1;
                }
            }

            return t;
        }

        #region Cache
        /// <summary>
        /// Overwrites an existing entry rather than adding, because Dictionary.Add would throw on a
        /// repeated key.
        /// </summary>
        private static void RequestToCache(string url, GeoRequest objGeoRequest)
        {
            if (cache == null) cache = new Dictionary<int, GeoRequest>();

            // The key is the string hash rather than the URL itself, so two different URLs with
            // equal hash codes share one entry.
            int hash = url.GetHashCode();

            if (cache.ContainsKey(hash))
            {
                cache[hash] = objGeoRequest;
            }
            else
            {
                cache.Add(hash, objGeoRequest);
            }
        }
        /// <summary>
        /// Returns null both for a missing entry and for a cached ZERO_RESULTS entry;
        /// PerformRequest tells these apart with RequestCached first.
        /// </summary>
        private static GeoRequest RequestFromCache(string url)
        {
            int hash = url.GetHashCode();

            if ((cache != null) && (cache.ContainsKey(hash)))
            {
                return cache[hash];
            }
            else
                return null;
        }
        private static bool RequestCached(string url)
        {
            if (cache != null)
            {
                int hash = url.GetHashCode();
                return cache.ContainsKey(hash);
            }
            else
                return false;
        }
        #endregion
        /// <summary>
        /// This class generates signed URL for Google Maps requests
        /// </summary>
        public struct GoogleSignedUrl
        {
            /// <summary>
            /// This method signes given url with given key
            /// </summary>
            /// <param name="url">url to sign</param>
            /// <param name="keyString">key</param>
            /// <returns></returns>
            public static string Sign(string url, string keyString)
            {
                // Characters outside ASCII in the path or query are encoded as '?' before hashing.
                ASCIIEncoding encoding = new ASCIIEncoding();

                // converting key to bytes will throw an exception, need to replace '-' and '_' characters first.
                string usablePrivateKey = keyString.Replace("-", "+").Replace("_", "/");
                // FromBase64String still throws FormatException when the key's length or
                // characters are not valid base64.
                byte[] privateKeyBytes = Convert.FromBase64String(usablePrivateKey);

                // Only the path and query are signed, so the scheme and host do not affect the
                // signature.
                Uri uri = new Uri(url);
                byte[] encodedPathAndQueryBytes = encoding.GetBytes(uri.LocalPath + uri.Query);

                // compute the hash
                HMACSHA1 algorithm = new HMACSHA1(privateKeyBytes);
                // The HMACSHA1 instance is not disposed here.
                byte[] hash = algorithm.ComputeHash(encodedPathAndQueryBytes);

                // convert the bytes to string and make url-safe by replacing '+' and '/' characters
                string signature = Convert.ToBase64String(hash).Replace("+", "-").Replace("/", "_");

                // Add the signature to the existing URI.
                return uri.Scheme + "://" + uri.Host + uri.LocalPath + uri.Query + "&signature=" + signature;
            }

        }
    }

}
