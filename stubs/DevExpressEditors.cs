// Stand-in for the DevExpress editors (DevExpress.XtraEditors), a commercial component that no
// registry serves: the button editor the grid shows in a column, and a combo box on Windows Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public event ButtonPressedEventHandler ButtonClick;

        internal void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
    }

    public class ButtonPressedEventArgs : System.EventArgs
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            // Restricts this stub to picking listed items, with no typing; the DevExpress
            // ComboBoxEdit accepts typed text by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new ComboBoxProperties(Items);
        }

        public ComboBoxProperties Properties { get; }

        /// <summary>Drops the list down.</summary>
        public void ShowPopup()
        {
            DroppedDown = true;
        }
    }

    public class ComboBoxProperties
    {
        public ComboBoxProperties(ComboBox.ObjectCollection items)
        {
            Items = items;
        }

        public ComboBox.ObjectCollection Items { get; }
    }
}
