// Stand-in for the iOS Google Mobile Ads SDK's native calls: each request handle keeps, in order,
// what each call set on it, so a request can be read back.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.iOS
{
	internal static class Externs
	{
		internal static readonly Dictionary<IntPtr, List<string>> requests = new Dictionary<IntPtr, List<string>>();

		internal static IntPtr GADUCreateRequest()
		{
			IntPtr request = new IntPtr(requests.Count + 1);
			requests[request] = new List<string>();
			return request;
		}

		static void Set(IntPtr request, string field, object value) { requests[request].Add(field + "=" + value); }

		internal static void GADUAddKeyword(IntPtr request, string keyword) { Set(request, "keyword", keyword); }
		internal static void GADUAddTestDevice(IntPtr request, string deviceId) { Set(request, "testDevice", deviceId); }
		internal static void GADUSetBirthday(IntPtr request, int year, int month, int day) { Set(request, "birthday", year + "-" + month + "-" + day); }
		internal static void GADUSetGender(IntPtr request, int genderCode) { Set(request, "gender", genderCode); }
		internal static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment) { Set(request, "childDirected", childDirectedTreatment); }
		internal static void GADUSetExtra(IntPtr request, string key, string value) { Set(request, "extra:" + key, value); }
		internal static void GADUSetRequestAgent(IntPtr request, string requestAgent) { Set(request, "agent", requestAgent); }
	}
}
