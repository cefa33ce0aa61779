// Stand-in for the sharing plugin: no share network is contacted; a share prints its title and URL.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Engine.Say("shared " + title + ": " + url);
	}
}
