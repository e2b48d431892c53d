namespace i.S
{
    /// <summary>
    /// Accessor of the utilities' hidden strings. The string table is not part of this source,
    /// so each entry is returned as its own key.
    /// </summary>
    public static class A
    {
        public static string ai(int key)
        {
            return key.ToString();
        }
    }
}
