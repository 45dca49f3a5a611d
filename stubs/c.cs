/*
 * Stand-in for the missing helper through which the code hides its own strings. It decodes
 * nothing: aw hands back the id it is given, in text form.
 */
internal static class c
{
    internal static string aw(int id)
    {
        return id.ToString();
    }
}
