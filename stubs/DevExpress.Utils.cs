// Stand-in for the DevExpress utility types (namespaces DevExpress.Utils and DevExpress.Data)
// that the grid controls' designer code sets; they only hold what is set.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// A three-state setting; only the value set here is held.
    /// </summary>
    public enum DefaultBoolean
    {
        False
    }

    /// <summary>
    /// How a lookup column formats its values.
    /// </summary>
    public enum FormatType
    {
        None
    }

    /// <summary>
    /// Horizontal alignment of a lookup column.
    /// </summary>
    public enum HorzAlignment
    {
        Near
    }

    /// <summary>
    /// The key that presses an editor button.
    /// </summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }

    /// <summary>
    /// The look of an editor button.
    /// </summary>
    public class SerializableAppearanceObject
    {
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Direction of a column sort.
    /// </summary>
    public enum ColumnSortOrder
    {
        Descending
    }
}
