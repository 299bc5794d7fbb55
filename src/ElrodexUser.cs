/*
 * Plain property holders: ElrodexUser wraps a single ElrodexUserData in data, which carries a
 * user's profile fields, including phone flags and nested images and showroom_address objects
 * whose classes declare no members.
 */
using System.Windows.Forms;
using Obsalin.Shared;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using WebView2.DevTools.Dom;

namespace Obsalin
{
	public class ElrodexUser
	{
		public ElrodexUserData data { get; set; }
	}

	public class ElrodexUserData
	{
		public string about { get; set; }
		public bool anonymous { get; set; }
		public bool has_phone { get; set; }
		public int id { get; set; }
		public ElrodexUserImages[] images { get; set; }
		public bool is_banned { get; set; }
		public bool is_business { get; set; }
		public bool is_phone_visible { get; set; }
		public string lang { get; set; }
		/// <summary>
		/// Typed as object, so whatever value is assigned stays untyped until it is cast.
		/// </summary>
		public object locations { get; set; }
		public string name { get; set; }
		public bool name_provided { get; set; }
		public string phone { get; set; }
		public ElrodexShowroomAddress showroom_address { get; set; }
		public string verification_status { get; set; }
	}

	public class ElrodexUserImages
	{
	}

	public class ElrodexShowroomAddress
	{
	}
}
