/*
 * Holds the program's adjustable settings as plain properties: phone formatting and filtering,
 * login details, paired minimum/maximum intervals, and a URL filter.
 */
using System.Windows.Forms;

namespace Obsalin
{
	public class AppSettings
	{
		/// <summary>
		/// Auto-property initializers run per instance, so every new AppSettings calls
		/// Module1.Decode again for this default.
		/// </summary>
		public string PhoneFormat { get; set; } = global::Module1.Decode("⢶⣺⣰⣣", 1369128319);
		public string FilterPhoneInitial { get; set; } = global::Module1.Decode("⣷⣷⣰⣣", 976108563);
		public string Username { get; set; } = "";
		public string Password { get; set; } = "";
		public bool IsSaveOnlyHasPhone { get; set; } = false;
		/// <summary>
		/// The three Min/Max pairs each default to 1 and 5, and nothing here keeps Min at or below
		/// Max.
		/// </summary>
		public int IntervalListMin { get; set; } = 1;
		public int IntervalListMax { get; set; } = 5;
		public int IntervalNextPageMin { get; set; } = 1;
		public int IntervalNextPageMax { get; set; } = 5;
		public int IntervalDetailMin { get; set; } = 1;
		public int IntervalDetailMax { get; set; } = 5;
		public string FilterUrls { get; set; } = global::Module1.Decode(
            "⣷⣴⣸⢻⣻⣧⢸⣱⣴⣡⣴⢻⣻⣰⣡⣩⣶⣧⣼⣡⣰⣺⢻⣶⣺⣸⣩⣱⣺⣠⣷⣹⣰⣶⣹⣼⣶⣾⢻⣻⣰⣡⣩⣳⣴⣶⣰⣷⣺⣺⣾⢻⣻⣰⣡⣩⣳⣶⣲⢸⣴⣥⣼⢻⣰⣭⣥⣺⣻⣰⣴⢻⣶⣺⣸⣩⣲⣺⣺⣲⣹⣰⢸⣴⣻⣴⣹⣬⣡⣼⣶⣦⢻⣶⣺⣸⣩⣲⣺⣺⣲⣹⣰⣴⣱⣦⣰⣧⣣⣼⣶⣰⣦⢻⣶⣺⣸⣩⣲⣺⣺⣲⣹⣰⣦⣬⣻⣱⣼⣶⣴⣡⣼⣺⣻⢻⣶⣺⣸⣩⣲⣺⣺⣲⣹⣰⣠⣦⣰⣧⣶⣺⣻⣡⣰⣻⣡⢻⣶⣺⣸⣩⣲⣦⣡⣴⣡⣼⣶⢻⣶⣺⣸⣩⣸⣲⣼⣱⢻⣶⣺⣸⣩⣡⣼⣾⣡⣺⣾⢻⣶⣺⣸⣩⣡⣧⣴⣶⣾⣼⣻⣲⢻⣜⣻⣦⣡⣴⣲⣧⣴⣸⢸⣦⣡⢻⣶⣺⣸⣩⣢⣯⣧⣾⣡⢻⣶⣺⣸",
            563292309);
	}
	
}
