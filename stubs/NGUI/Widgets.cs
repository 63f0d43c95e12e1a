// Small replacement for the NGUI widgets and helpers the scripts call (UILabel, UISprite,
// NGUITools), written from those callers. Nothing is drawn: each widget keeps what it shows.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public static class NGUITools
{
	/// <summary>An integer from min to max, both ends included.</summary>
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}
