using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin.Shared.Customize
{
    public static class ControlExtensions
    {
        /// <summary>Reads a value of the control on the UI thread.</summary>
        public static TResult InvokeGet<T, TResult>(this T control, Func<T, TResult> func) where T : Control =>
            control.InvokeRequired ? (TResult)control.Invoke(func, control) : func(control);

        public static IEnumerable<TreeNode> GetAllTreeNodes(this TreeNodeCollection nodes, bool withChildren) =>
            nodes.Cast<TreeNode>().SelectMany(n => withChildren ? new[] { n }.Concat(n.Nodes.GetAllTreeNodes(true)) : new[] { n });
    }

    /// <summary>A label holding a number: the milliseconds waited before each step.</summary>
    public class NumLabel : Sunny.UI.UILabel
    {
        public int NumValue { get; set; }
    }
}
