namespace com.torvinex.wolf
{
    /// <summary>
    /// The game's Lang under the wolf namespace; every call goes to the global Lang.
    /// </summary>
    public static class Lang
    {
        public static bool HasTran(string id)
        {
            return global::Lang.HasTran(id);
        }

        public static string Tran(string id)
        {
            return global::Lang.Tran(id);
        }
    }
}
