// Stand-in for the share plug-in: sharing prints the title and the address.
using UnityEngine;

public static class SocialNetworks {
	public static void ShareURL (string title, string url) {
		MonoBehaviour.print ("Share: " + title + " " + url);
	}
}
