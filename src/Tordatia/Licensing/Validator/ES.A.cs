namespace ES
{
    /// <summary>
    /// Accessor of the licence validator's hidden strings. The string table is not part of this
    /// source, so each entry is returned as its own key.
    /// </summary>
    public static class A
    {
        public static string e(int index)
        {
            return index.ToString();
        }
    }
}
