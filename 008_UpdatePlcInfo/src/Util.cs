/*
 * Turns a text setting into a boolean, returning the caller's default when the text is null, empty
 * or not a valid boolean.
 */
namespace UpdatePlcInfo
{
    /// <summary>
    /// Summary description for Util.
    /// </summary>
    public class Util
    {
        public static bool StrToBool(string val, bool def)
        {
            try
            {
                if (val != null && val != string.Empty)
                {
                    // Text that bool.Parse rejects throws here, and the empty catch lets it fall
                    // through to def.
                    return bool.Parse(val);
                }
            }
            // Diagnostic-Ignore-Start
            catch
            {
            }
            // Diagnostic-Ignore-End
            return def;
        }
    }
}
