// Stand-in for the Etcetera Android plug-in (not the plug-in's code): the store's review prompt
// is only logged.
using UnityEngine;

public static class EtceteraAndroid
{
	public static void askForReviewNow(string title, string message, bool isAmazonAppStore) =>
		Debug.Log("Review prompt: " + title + " - " + message);
}
