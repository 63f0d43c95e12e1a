/*
 * Checks which fields Utils.BuildAdRequest sends by reading the list Externs.requests records
 * under the key the call returns. Fields left unset are expected to send nothing, and the agent is
 * expected last.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdRequestTests
{
	[Fact]
	public void BuildAdRequestSendsSetFieldsOnlyAndTheAgentLast()
	{
		AdRequest request = new AdRequest();
		request.Keywords.Add("fitness");
		request.TestDevices.Add("device-1");
		request.Extras["color_bg"] = "000000";
		request.Gender = Gender.Female;
		Assert.Equal(new[] { "keyword=fitness", "testDevice=device-1", "gender=2", "extra:color_bg=000000", "agent=unity-3.0.5" },
			Externs.requests[Utils.BuildAdRequest(request)]);

		request = new AdRequest { Birthday = new DateTime(1990, 4, 7), TagForChildDirectedTreatment = false };
		Assert.Equal(new[] { "birthday=1990-4-7", "childDirected=False", "agent=unity-3.0.5" },
			Externs.requests[Utils.BuildAdRequest(request)]);
	}
}
