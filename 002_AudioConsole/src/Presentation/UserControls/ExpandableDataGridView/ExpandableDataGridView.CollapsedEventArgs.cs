/*
 * Handler signature for the grid's collapsed event, receiving CollapsedEventArgs as data.
 */
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.ExpandableDataGridView
{
    public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);
}
