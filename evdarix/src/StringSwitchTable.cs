/*
 * Holds one shared static map from strings to integer indexes.
 */
using System.Collections.Generic;

internal class StringSwitchTable
{
    internal static Dictionary<string, int> indexMap;
}
