// Stand-in for the Google Mobile Ads plugin's request type: the fields iOS/Utils.cs reads.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum Gender { Unknown, Male, Female }

	public class AdRequest
	{
		public List<string> Keywords = new List<string>();
		public List<string> TestDevices = new List<string>();
		public DateTime? Birthday;
		public Gender? Gender;
		public bool? TagForChildDirectedTreatment;
		public Dictionary<string, string> Extras = new Dictionary<string, string>();
	}
}
