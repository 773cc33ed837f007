/*
 * Two small enums: a colour mode (none, ACI, true colour) and a list display style.
 */
namespace frmsExtensions
{
    public enum SelectedColorMode
    {
        Nothing = 0,
        ACI = 1,
        TrueColor = 2
    }
    public enum ShowStyle
    {
        Normal = 0,
        ListOnly = 1
    }
}
