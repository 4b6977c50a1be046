/*
 * Defines a Windows Forms tree node type that adds no members to TreeNode.
 */
using System.Windows.Forms;

namespace PLC.Dispensing
{
    public class DisNode : TreeNode
    {
        /// <summary>
        /// Implicitly calls TreeNode's parameterless constructor, so the node starts with empty
        /// text.
        /// </summary>
        public DisNode()
        {
        }
    }
}
