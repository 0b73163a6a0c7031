/*
 * Names the two ways of laying out a set of radio buttons.
 */
namespace ELLATRO.WinControl.Enums
{
    public enum RadioButtonDirection
    {
        Horizontal,
        Vertical
    }
}
