// Stand-in for the Easy Save 2 plug-in, not its maker's code: Save and Load of the int and bool
// values the game's scripts keep, persisted under Application.persistentDataPath. A tag never
// saved loads as the type's default (0, false).
using System;
using System.Globalization;
using UnityEngine;

public static class ES2
{
    public static void Save<T>(T value, string tag)
    {
        SaveFile.Set("ES2", tag, Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    public static T Load<T>(string tag)
    {
        var value = SaveFile.Get("ES2", tag);
        return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }
}
