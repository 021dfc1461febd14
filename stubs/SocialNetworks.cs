// Stand-in for the phone's share sheet: it prints what it would share.
using System;

public static class SocialNetworks
{
	public static void ShareURL(string text, string url)
	{
		Console.WriteLine("share: " + text + " " + url);
	}
}
