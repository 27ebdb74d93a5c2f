/*
 * Looks up display text by section and key, loading App_Data/Strings.ini into one dictionary keyed
 * "section/key" on first use. Both T overloads read the same table, and a key with no entry comes
 * back as itself, so T("list-vm", "Running") gives "Running" when the file has no such entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using System.Web.Mvc;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Gives the English text of a section and key from App_Data/Strings.ini, or the key itself
    /// where the file has none.
    /// </summary>
    public static class Localizer
    {
        private static Dictionary<string, string> strings;

        public static string T(HtmlHelper html, string section, string key)
        {
            return T(section, key);
        }

        public static string T(string section, string key)
        {
            string text;
            return Strings.TryGetValue(section + "/" + key, out text) ? text : key;
        }

        private static Dictionary<string, string> Strings
        {
            get
            {
                if (strings == null)
                {
                    var read = new Dictionary<string, string>();
                    var section = "";
                    foreach (var line in File.ReadAllLines(HostingEnvironment.MapPath("~/App_Data/Strings.ini")))
                    {
                        var equals = line.IndexOf('=');
                        // Lines before any header fall in section "", and "[layout]" makes a later
                        // "PasswordPrompt=..." line key "layout/PasswordPrompt". Requiring equals
                        // > 0 skips lines with no '=' or with nothing before it, and a repeated
                        // key keeps its last value.
                        if (line.StartsWith("["))
                            section = line.Trim('[', ']', ' ');
                        else if (equals > 0)
                            read[section + "/" + line.Substring(0, equals)] = line.Substring(equals + 1);
                    }
                    strings = read;
                }
                return strings;
            }
        }
    }
}
