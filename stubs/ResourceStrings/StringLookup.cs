// Stand-in for the program's hidden string table (ResourceStrings.StringLookup). The program hides
// these strings from a reader; this stand-in decodes none and gives the empty string for every key.
namespace ResourceStrings
{
    public static class StringLookup
    {
        public static string GetString(int key) { return string.Empty; }
        public static string pluIrm3R21(int key) { return string.Empty; }
        public static string Get(int key) { return string.Empty; }
        public static string GetLanguageString(int key) { return string.Empty; }
    }
}
