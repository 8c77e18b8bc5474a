// Stand-in for the DevExpress editors (namespaces DevExpress.XtraEditors and below) that the grid
// controls put in their columns: a lookup editor and an editor of buttons.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Where a button's glyph sits.
    /// </summary>
    public enum ImageLocation
    {
        MiddleCenter
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The kind of an editor button.
    /// </summary>
    public enum ButtonPredefines
    {
        Combo,
        Glyph
    }

    /// <summary>
    /// Whether and how an editor shows its text box.
    /// </summary>
    public enum TextEditStyles
    {
        DisableTextEditor,
        HideTextEditor
    }

    /// <summary>
    /// A button of an editor; the grid labels it by its Tag.
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            Tag = tag;
        }

        public object Tag { get; }
    }

    /// <summary>
    /// The button that was pressed.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>
    /// A column of a lookup editor's drop-down.
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor that a grid column uses for its cells.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// An editor of buttons; a click raises ButtonClick with the button.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>
    /// A drop-down over DataSource that shows DisplayMember and writes ValueMember.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string NullText { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
    }
}
