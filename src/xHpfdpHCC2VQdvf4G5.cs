/// <summary>
/// The code's table of hidden strings. It exists only so that the code builds: it decodes nothing
/// and answers an empty string for every number.
/// </summary>
internal static class xHpfdpHCC2VQdvf4G5
{
    internal static class s0XTeZeAJj7skq5ykn
    {
        internal static string hJxNA2byHu(int number)
        {
            return string.Empty;
        }
    }
}
