/*
 * Static version numbers, a trial flag and two cutoff moments. The two properties compare the
 * current local time with each cutoff on every read, so their results change once the clock passes
 * a cutoff.
 */
using System;

namespace DrameTec.EasyMenu_Pro
{
	internal class Constants
	{
		public static int version_year = 11;
		public static int version_month = 1;
		public static int version_number = 1;
		public static DateTime firstExpirationDate = new DateTime(2012, 1, 31);
		public static DateTime secondExpirationDate = new DateTime(2012, 2, 21);
		public static bool isTrial = false;
		
		public static bool FirstExpirationDate
		{
			get{
				DateTime date = DateTime.Now;
				// Compare returns zero at the exact cutoff, so that moment already counts as
				// reached.
				if (DateTime.Compare(date, firstExpirationDate) >= 0) {
					return true;
				}
				return false;
			}
		}

		public static bool SecondExpirationDate
		{
			get{
				DateTime date = DateTime.Now;
				if (DateTime.Compare(date, secondExpirationDate) >= 0) {
					return true;
				}
				return false;
			}
		}

		public Constants()
		{
		}
	}
}
