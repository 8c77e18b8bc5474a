// Stand-in for the DevExpress rich edit control (namespace DevExpress.XtraRichEdit), used here only
// to turn plain text into RTF; WinForms' RichTextBox does that work.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// A rich text box whose RtfText is the RTF of its text.
    /// </summary>
    public class RichEditControl : RichTextBox
    {
        public string RtfText => Rtf;
    }
}
