using System;
using System.Windows.Forms;

namespace PLC.Control.Dialog
{
    /// <summary>
    /// Choice pad: lists the items of SetItems and gives the chosen one in ReturnString.
    /// </summary>
    public class TypePadForm : PadForm
    {
        public string ReturnString = "";

        private readonly ListBox itemList = new ListBox();

        public TypePadForm()
        {
            itemList.Width = 220;
            itemList.Height = 200;
            itemList.DoubleClick += (s, e) => AcceptButton.PerformClick();
            PadLayout.Controls.Add(itemList);
            AddButtons();
        }

        /// <summary>
        /// Sets the items to choose from; the current one is selected when it is among them.
        /// </summary>
        public void SetItems(string[] items, string current)
        {
            itemList.Items.Clear();
            itemList.Items.AddRange(items);
            itemList.SelectedIndex = Array.IndexOf(items, current);
            ReturnString = current;
        }

        protected override bool Accept()
        {
            if (itemList.SelectedIndex < 0)
            {
                return false;
            }
            ReturnString = (string)itemList.SelectedItem;
            return true;
        }
    }
}
