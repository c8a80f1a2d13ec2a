// Stand-in for the phone's native side that ExternalInterfaceHandler talks to (sign-in, ads,
// analytics, billing, rating, quitting the app): a host that is not rebuilt here. Each request
// prints one line; sign-in and sign-out succeed; billing answers unpaid unless a test's own call
// marked the product paid; quit ends the player. Answers come back as the Android plug-in's do,
// by a message to the asking object at the next frame.
using System.Collections.Generic;
using UnityEngine;

public static class NativePlugin
{
	static readonly HashSet<string> sPaidProducts = new HashSet<string>();

	/// <summary>For tests only: the store answers this product as paid from now on.</summary>
	public static void MarkPaidForTest(string productId)
	{
		sPaidProducts.Add(productId);
	}

	public static void Reset()
	{
		sPaidProducts.Clear();
	}

	/// <summary>Takes a request; an answer reaches the object's OnNativeResponse as
	/// "request|status|data".</summary>
	public static void Request(string objectName, string request, string data)
	{
		Host.Write("native: " + request + " " + data);
		string status = null;
		switch (request)
		{
			case "SignIn":
			case "SignOut":
				status = "true";
				break;
			case "InAppNonConsumable":
				status = sPaidProducts.Contains(data) ? "true" : "false";
				break;
			case "ApplicationQuit":
				Application.Quit();
				break;
		}
		if (status != null)
		{
			Host.UnitySendMessage(objectName, "OnNativeResponse", request + "|" + status + "|" + data);
		}
	}
}
