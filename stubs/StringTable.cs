namespace App.Menus
{
    /// <summary>
    /// Stand-in for the program's hidden string table, which is not part of this source. Each
    /// entry is the marker "#" + its number; no text is put in and nothing is decoded.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int n)
        {
            return "#" + n;
        }

        public static string GetString(int n)
        {
            return Get(n);
        }
    }
}
