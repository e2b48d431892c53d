/// <summary>
/// Accessor of the service lookup's hidden strings. The string table is not part of this
/// source, so each entry is returned as its own key.
/// </summary>
public static class decrypt
{
    public static string decryptString(int key)
    {
        return key.ToString();
    }
}
