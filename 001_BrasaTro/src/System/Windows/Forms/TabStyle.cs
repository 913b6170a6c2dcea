/*
 * Lists tab drawing styles, which take the values 0 through 7 in order.
 */
namespace System.Windows.Forms
{
    public enum TabStyle
    {
        None,
        Default,
        VisualStudio,
        Rounded,
        Angled,
        Chrome,
        IE8,
        VS2010
    }
}
