// Stand-in for the outside PlayerPrefsX helper, written from its callers in src/; arrays are kept as strings in PlayerPrefs.
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Stores bools and arrays under one PlayerPrefs string key each. Ints are comma separated, bools
/// are a run of '0'/'1', and strings are length-prefixed ("3:abc0:"), so any content round-trips.
/// A missing key reads as an empty array, or as size copies of the default.
/// </summary>
public static class PlayerPrefsX
{
    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static bool GetBool(string key)
    {
        return GetBool(key, false);
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0 : defaultValue;
    }

    public static void SetIntArray(string key, int[] values)
    {
        var parts = new string[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            parts[i] = values[i].ToString(CultureInfo.InvariantCulture);
        }
        // Arrays are kept as plain text, comma-separated here, and read back only by the getters
        // below; the real PlayerPrefsX helper packs arrays into Base64-encoded bytes, so a string
        // it saved under the same key would not read back here.
        PlayerPrefs.SetString(key, string.Join(",", parts));
    }

    public static int[] GetIntArray(string key)
    {
        string s = PlayerPrefs.GetString(key, "");
        if (s.Length == 0)
        {
            return new int[0];
        }
        string[] parts = s.Split(',');
        var values = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            values[i] = int.Parse(parts[i], CultureInfo.InvariantCulture);
        }
        return values;
    }

    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetIntArray(key);
        }
        var values = new int[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            values[i] = defaultValue;
        }
        return values;
    }

    public static void SetBoolArray(string key, bool[] values)
    {
        var sb = new StringBuilder(values.Length);
        foreach (bool v in values)
        {
            sb.Append(v ? '1' : '0');
        }
        PlayerPrefs.SetString(key, sb.ToString());
    }

    public static bool[] GetBoolArray(string key)
    {
        string s = PlayerPrefs.GetString(key, "");
        var values = new bool[s.Length];
        for (int i = 0; i < s.Length; i++)
        {
            values[i] = s[i] == '1';
        }
        return values;
    }

    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetBoolArray(key);
        }
        var values = new bool[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            values[i] = defaultValue;
        }
        return values;
    }

    public static void SetStringArray(string key, string[] values)
    {
        var sb = new StringBuilder();
        foreach (string v in values)
        {
            string item = v ?? "";
            sb.Append(item.Length.ToString(CultureInfo.InvariantCulture)).Append(':').Append(item);
        }
        PlayerPrefs.SetString(key, sb.ToString());
    }

    public static string[] GetStringArray(string key)
    {
        string s = PlayerPrefs.GetString(key, "");
        var values = new System.Collections.Generic.List<string>();
        int pos = 0;
        while (pos < s.Length)
        {
            int colon = s.IndexOf(':', pos);
            int length = int.Parse(s.Substring(pos, colon - pos), CultureInfo.InvariantCulture);
            values.Add(s.Substring(colon + 1, length));
            pos = colon + 1 + length;
        }
        return values.ToArray();
    }
}
