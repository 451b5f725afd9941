/*
 * Builds a TextMeshPro sprite tag from an eEmoji's integer value.
 */
using UnityEngine;

public static class Emojier
{
    public static string GetEmoji(eEmoji type)
    {
        return "<sprite=" + ((int)type) + ">";
    }
}
