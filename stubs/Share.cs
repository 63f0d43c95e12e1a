using System;

// Stand-in for the phone's share sheet plugin: prints what would be shared.
public static class Share
{
	public static void CallShare(string title, string subject, string content)
	{
		Console.WriteLine("Share sheet: title \"" + title + "\", subject \"" + subject + "\", content \"" + content + "\"");
	}
}
