/*
 * Values that the keyboard's keys carry, and the forms that SendKeys needs in place of those that
 * are special characters to it.
 */
namespace telmeren.Keyboard;

public static class Tools
{
    public static class InputKeys
    {
        public const string LBracket = "(";
        public const string RBracket = ")";
        public const string Space = " ";
    }

    public static class SendKeys
    {
        // SendKeys reads parentheses as grouping, so they are sent braced.
        public const string OpenBracket = "{(}";
        public const string CloseBracket = "{)}";
    }
}
