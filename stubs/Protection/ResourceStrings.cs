// Stand-in for the protection runtime's string store (namespace g). The store is not part of this
// source and nothing here decodes it: each string is answered with a marker that names its number.
namespace g
{
    public static class ResourceStrings
    {
        public static string Get(int id)
        {
            return "#" + id;
        }

        public static string GetString(int id)
        {
            return "#" + id;
        }

        /// <summary>
        /// The code's own guard in front of method bodies: true for 36 (Uninstall's body) and 40
        /// (AddSegment's body), false for every other number, so each guarded body runs as the
        /// comments at its call site describe.
        /// </summary>
        public static bool Check(int id)
        {
            return id == 36 || id == 40;
        }
    }
}
