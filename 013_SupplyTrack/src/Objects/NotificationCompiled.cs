/*
 * Collects a notification's subject and body per culture, plus a culture for each recipient email,
 * all keyed by normalized culture codes. Every setter normalizes the code and appends it to a
 * first-seen culture list. GetDefaultCulture falls back on that list when no explicit default is
 * set, and then on LoginInfo.DefaultCulture. The default subject and body use the default
 * culture's text or else any stored text, so defaults should be read after content has been set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SupplyTrack.Objects
{
    public class NotificationCompiled
    {
        /// <summary>
        /// Subjects and bodies are kept in separate maps, so a culture can have one without the
        /// other.
        /// </summary>
        private readonly Dictionary<String, String>
            cultureSubject = new Dictionary<string, string>();

        private readonly Dictionary<String, String>
            cultureBody = new Dictionary<string, string>();

        /// <summary>
        /// Maps each email to its culture code; the code may be null, and each email holds only one
        /// culture.
        /// </summary>
        private readonly Dictionary<String, String>
            emailCulture = new Dictionary<string, string>();

        /// <summary>
        /// Cultures in the order any setter first saw them, with no duplicates; the first entry is
        /// the fallback default.
        /// </summary>
        private readonly List<String>
            cultures = new List<string>();

        private String defaultCulture;

        /// <summary>
        /// Trims the code, splits it on '-', drops empty pieces, lowercases the first piece and
        /// uppercases the rest. For example, ' EN-us ' becomes 'en-US' and 'es--mx' becomes
        /// 'es-MX'; null stays null.
        /// </summary>
        private static String normalize(String culture)
        {
            if (culture != null)
            {
                String[] tokens = culture.Trim().Split(new char[] { '-' },
                                                       StringSplitOptions.RemoveEmptyEntries);
                var sb = new System.Text.StringBuilder();
                for (int i = 0; i < tokens.Length; i++)
                {
                    if (i > 0)
                    {
                        sb.Append('-');
                    }
                    if (i == 0)
                    {
                        sb.Append(tokens[i].ToLower());
                    }
                    else
                    {
                        sb.Append(tokens[i].ToUpper());
                    }
                }

                return sb.ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Adds or replaces the subject for the normalized culture; a null culture throws, because
        /// Dictionary keys cannot be null.
        /// </summary>
        public void SetSubject(String cultureCode, String subject)
        {
            var code = normalize(cultureCode);
            if (cultureSubject.ContainsKey(code))
            {
                cultureSubject[code] = subject;
            }
            else
            {
                cultureSubject.Add(code, subject);
            }
            // add to list
            if (!cultures.Contains(code))
            {
                cultures.Add(code);
            }
        }

        public void SetBody(String cultureCode, String body)
        {
            var code = normalize(cultureCode);
            if (cultureBody.ContainsKey(code))
            {
                cultureBody[code] = body;
            }
            else
            {
                cultureBody.Add(code, body);
            }
            // add to list
            if (!cultures.Contains(code))
            {
                cultures.Add(code);
            }
        }

        /// <summary>
        /// The email is the key, so setting it again moves it to the new culture; a null culture is
        /// stored and also added to the culture list.
        /// </summary>
        public void SetEmail(String email, String cultureCode)
        {
            var code = normalize(cultureCode);
            if (emailCulture.ContainsKey(email))
            {
                emailCulture[email] = code;
            }
            else
            {
                emailCulture.Add(email, code);
            }
            // add to list
            if (!cultures.Contains(code))
            {
                cultures.Add(code);
            }
        }

        public String GetSubject(String cultureCode)
        {
            var code = normalize(cultureCode);
            if (cultureSubject.ContainsKey(code))
            {
                return cultureSubject[code];
            }
            else
                return null;
        }

        public String GetBody(String cultureCode)
        {
            var code = normalize(cultureCode);
            if (cultureBody.ContainsKey(code))
            {
                return cultureBody[code];
            }
            else
                return null;
        }

        /// <summary>
        /// Returns the emails whose stored culture equals the normalized argument, where null
        /// matches only null.
        /// </summary>
        public IList<String> GetEmails(String cultureCode)
        {
            var code = normalize(cultureCode);
            var list = new List<String>();

            foreach (string email in emailCulture.Keys)
            {
                var _cultureCode = emailCulture[email];
                if (_cultureCode == null && code == null
                    || _cultureCode != null && code != null && _cultureCode.Equals(code))
                {
                    list.Add(email);
                }
            }

            return list;
        }

        public IList<String> GetEmails()
        {
            // Returns the email keys copied into an array.
            return emailCulture.Keys.ToArray();
        }

        public IList<String> GetCultures()
        {
            // Returns the internal list itself, not a copy.
            return cultures;
        }

        public void SetDefaultCulture(String cultureCode)
        {
            var code = normalize(cultureCode);
            defaultCulture = code;
        }

        /// <summary>
        /// Order of preference: the explicit default, then the first culture seen, then
        /// LoginInfo.DefaultCulture; SetDefaultCulture(null) brings the fallbacks back.
        /// </summary>
        public String GetDefaultCulture()
        {
            if (defaultCulture != null)
            {
                return defaultCulture;
            }
            else
            {
                if (cultures.Count > 0)
                {
                    return cultures[0];
                }
                else
                {
                    // return a user system default culture
                    return LoginInfo.DefaultCulture;
                }
            }
        }

        /// <summary>
        /// Uses the default culture's subject, else whichever stored subject the dictionary
        /// enumerates first, else null.
        /// </summary>
        public String GetDefaultSubject()
        {
            var culture = GetDefaultCulture();
            var subject = GetSubject(culture);
            if (subject == null)
            {
                // get any set content
                foreach (String value in cultureSubject.Values)
                {
                    subject = value;
                    break;
                }
            }

            return subject;
        }

        /// <summary>
        /// Applies the same fallback as GetDefaultSubject to bodies.
        /// </summary>
        public String GetDefaultBody()
        {
            var culture = GetDefaultCulture();
            var body = GetBody(culture);
            if (body == null)
            {
                // get any set content
                foreach (String value in cultureBody.Values)
                {
                    body = value;
                    break;
                }
            }

            return body;
        }

        public Boolean ContainsEmail(String email)
        {
            return emailCulture.ContainsKey(email);
        }

        /// <summary>
        /// Emails are not counted; only the absence of both subjects and bodies makes this true.
        /// </summary>
        public Boolean IsEmptyContent()
        {
            return cultureBody.Count == 0 && cultureSubject.Count == 0;
        }

        /// <summary>
        /// An unknown email throws KeyNotFoundException from the indexer; a null or empty stored
        /// culture falls back to GetDefaultCulture.
        /// </summary>
        public string GetCultureByEmail(string email)
        {
            if (!string.IsNullOrEmpty(emailCulture[email]))
                return emailCulture[email];
            else return GetDefaultCulture();
        }


    }
}
