/*
 * Copies a managed AdRequest into a newly created native request and returns its handle. Each
 * keyword, test device and extra is added with its own Externs call, while birthday, gender and
 * the child-directed flag are passed only when they have a value.
 */
using UnityEngine;
using System;

using GoogleMobileAds;
using GoogleMobileAds.Api;
using System.Collections.Generic;

namespace GoogleMobileAds.iOS {
	internal class Utils {
		public Utils() {}
		
		public static IntPtr BuildAdRequest(AdRequest request) {
			IntPtr _request = Externs.GADUCreateRequest();
		    foreach (string keyword in request.Keywords) {
				Externs.GADUAddKeyword(_request, keyword);
			}
			
		    foreach (string testDevice in request.TestDevices) {
				Externs.GADUAddTestDevice(_request, testDevice);
			}
			
			if (request.Birthday.HasValue) {
				DateTime bday = request.Birthday.Value;
				Externs.GADUSetBirthday(_request, bday.Year, bday.Month, bday.Day);
			}
			
			if (request.Gender.HasValue) {
				// Gender crosses to native code as its integer enum value.
				Externs.GADUSetGender(_request, (int)request.Gender.Value);
			}

			if (request.TagForChildDirectedTreatment.HasValue) {
				Externs.GADUTagForChildDirectedTreatment(
					_request, request.TagForChildDirectedTreatment.Value);
			}

			foreach (KeyValuePair<string, string> entry in request.Extras) {
				Externs.GADUSetExtra(_request, entry.Key, entry.Value);
			}
			
			// The fixed request agent string is set after every caller-supplied field, on each
			// request built.
			Externs.GADUSetRequestAgent(_request, "unity-3.0.5");

		    return _request;
		}

	}
}
