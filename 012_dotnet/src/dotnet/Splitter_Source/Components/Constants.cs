/*
 * Holds static settings: a version string, two cutoff dates and a trial flag, plus properties that
 * compare the current local time against each date.
 */
using System;
namespace DrameTec.Splitter2 {
	internal class Constants {

		//CONSTANTS-----------
		public static string myVersion = "2.3.9";

		public static DateTime firstExpirationDate = new DateTime(2008, 7, 15);
		public static DateTime secondExpirationDate = new DateTime(2008, 8, 26);

		public static bool isTrial = false;

		public static bool FirstExpirationDate {
			get {
				DateTime CurrentDate = DateTime.Now;
				// Compare returning zero counts as reached, so the property turns true at the
				// cutoff instant itself.
				if (DateTime.Compare(CurrentDate, firstExpirationDate) >= 0) {
					return true;
				}
				return false;
			}
		}

		public static bool SecondExpirationDate {
			get {
				DateTime CurrentDate = DateTime.Now;
				if (DateTime.Compare(CurrentDate, secondExpirationDate) >= 0) {
					return true;
				}
				return false;
			}
		}


	}
}
