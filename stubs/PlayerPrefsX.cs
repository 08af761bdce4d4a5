// Replacement for the PlayerPrefsX script, written from its callers: a colour kept as its four channels in PlayerPrefs.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetColor(string key, Color color)
    {
        PlayerPrefs.SetString(key, string.Join(" ", color.r, color.g, color.b, color.a));
    }

    // A key never set gives a zero colour
    public static Color GetColor(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        if (stored == "")
            return new Color();
        float[] channels = Array.ConvertAll(stored.Split(' '), float.Parse);
        return new Color(channels[0], channels[1], channels[2], channels[3]);
    }
}
