using System;
using System.Collections.Specialized;
using System.Web;
using Brimelor.Shared.Tools;

namespace Brimelor.Shared.Params
{
	/// <summary>
	/// A user of the BrimelorD site: login, entity, company site and the site's address.
	/// </summary>
	public class UserBrimelorD
	{
		public string Login { get; set; }
		public int IdEntityLogin { get; set; }
		public int IdCompanySite { get; set; }
		public string SiteUrl { get; set; }
	}

	/// <summary>
	/// The credentials a BrimelorD web-service call brings. The authentication code is the query string
	/// "Login=..&amp;Password=..&amp;IdEntityLogin=..&amp;IdCompanySite=..&amp;SiteUrl=.." encrypted by
	/// <see cref="SharedCryptography.EncryptString"/> with the shared key (setting PublicKeyEncrypt).
	/// </summary>
	public class AuthenticationBrimelorD : UserBrimelorD
	{
		public string Password { get; set; }

		public AuthenticationBrimelorD()
		{
		}

		public AuthenticationBrimelorD(string authenticationCode, string publicKeyEncrypt)
		{
			string plain = SharedCryptography.DecryptString(authenticationCode, publicKeyEncrypt);
			if (string.IsNullOrEmpty(plain)) throw new ArgumentException("invalid authentication code", "authenticationCode");

			NameValueCollection values = HttpUtility.ParseQueryString(plain);
			Login = values["Login"];
			Password = values["Password"];
			IdEntityLogin = Transform.ToInt32(values["IdEntityLogin"], 0);
			IdCompanySite = Transform.ToInt32(values["IdCompanySite"], 0);
			SiteUrl = values["SiteUrl"];
		}
	}
}
