/*
 * Each keyboard mode has a fixed integer value from 0 to 6.
 */
namespace telmeren.Keyboard;

public enum KeyState
{
    /// <summary>
    /// Zero is the enum default, so an unset KeyState reads as normal.
    /// </summary>
    normal = 0,
    shift = 1,
    caps = 2,
    alt = 3,
    ctrl = 4,
    num = 5,
    symbol = 6,
}
