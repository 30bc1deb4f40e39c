/*
 * A plain property bag of user options: phone format and prefix filter strings, login fields, a
 * phone-only save flag, URL filter text, and minimum/maximum interval pairs for list, next-page
 * and detail steps.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class AppSettings
	{
		public string PhoneFormat { get; set; }

		public string FilterPhoneInitial { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public bool IsSaveOnlyHasPhone { get; set; }

		/// <summary>
		/// Each interval is a Min/Max pair that defaults to 1 and 5; nothing here checks that Min
		/// stays at or below Max.
		/// </summary>
		public int IntervalListMin { get; set; }

		public int IntervalListMax { get; set; }

		public int IntervalNextPageMin { get; set; }

		public int IntervalNextPageMax { get; set; }

		public int IntervalDetailMin { get; set; }

		public int IntervalDetailMax { get; set; }

		public string FilterUrls { get; set; }

		public AppSettings()
		{
			this.Username = "";
			this.Password = "";
			// The string defaults come from Module1.SERT calls with numeric arguments rather than
			// from literals.
			this.PhoneFormat = Module1.SERT("", 464034067);
			this.FilterPhoneInitial = Module1.SERT("蘳", 1065059842);
			this.IsSaveOnlyHasPhone = false;
			this.IntervalListMin = 1;
			this.IntervalListMax = 5;
			this.IntervalNextPageMin = 1;
			this.IntervalNextPageMax = 5;
			this.IntervalDetailMin = 1;
			this.IntervalDetailMax = 5;
			this.FilterUrls = Module1.SERT("", 1593928223);
		}
	}
}
