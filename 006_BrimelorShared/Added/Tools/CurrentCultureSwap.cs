using System;
using System.Globalization;
using System.Threading;

namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// Sets the current thread's culture and UI culture for a using block and puts the previous ones back on Dispose.
	/// </summary>
	public sealed class CurrentCultureSwap : IDisposable
	{
		private readonly CultureInfo previousCulture;
		private readonly CultureInfo previousUICulture;

		public CurrentCultureSwap(CultureInfo culture)
		{
			previousCulture = Thread.CurrentThread.CurrentCulture;
			previousUICulture = Thread.CurrentThread.CurrentUICulture;
			if (culture != null) {
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = previousCulture;
			Thread.CurrentThread.CurrentUICulture = previousUICulture;
		}
	}
}
