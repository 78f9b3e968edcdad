// Stand-in for the client framework's string table (Ice.Lib.Framework.EpiString). The real table
// belongs to the client, so every lookup returns the key it is given.
namespace Ice.Lib.Framework
{
    public static class EpiString
    {
        public static string GetString(string key)
        {
            return key;
        }
    }
}
