using System.Drawing;

namespace telmeren.Winforms;

internal class RoundedRectangle
{
    public RoundedRectangle(Rectangle rectangle, int radius)
    {
        this.radius = radius;
    }

    /// <summary>
    /// The constructor always overwrites this initial 5 with its radius argument.
    /// </summary>
    private int radius = 5;
}
