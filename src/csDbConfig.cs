/*
 * Holds one shared static string field, initialized empty.
 */
using System.Data.Entity;

namespace LorsaVio
{
    class csDbConfig
    {
        internal static string baseStr = "";
    }
}
