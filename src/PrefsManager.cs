/*
 * Keeps the zTags count in PlayerPrefs; an unset key reads 0.
 */
using UnityEngine;

public static class PrefsManager
{
    public static int zTagsAmount
    {
        get { return PlayerPrefs.GetInt("zTagsAmount"); }
        set { PlayerPrefs.SetInt("zTagsAmount", value); }
    }
}
