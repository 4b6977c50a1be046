using System;
using System.Collections.Generic;

namespace PLC.DispensingEx
{
    /// <summary>
    /// The stored form of a program tree node: the four fields a TreeListNode saves, and its children.
    /// </summary>
    [Serializable]
    public class SaveNode
    {
        public string Name;

        public string Text;

        public object Value;

        public bool Enabled;

        public List<SaveNode> Nodes = new List<SaveNode>();

        public SaveNode(string Name, string Text, object Value, bool Enabled)
        {
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            this.Enabled = Enabled;
        }
    }
}
