/*
 * Holds shared integer limits: a 90-degree arc sweep and a minimum control height and width.
 */
namespace telmeren.WinForms.Controls
{
    public class GroupBoxConstants
    {
        public const int SweepAngle = 90;
        public const int MinControlHeight = 32;
        public const int MinControlWidth = 96;
    }
}
