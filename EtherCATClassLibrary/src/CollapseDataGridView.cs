using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Grid of the CoE online view; the slave tab uses only the standard DataGridView members.
    /// </summary>
    internal class CollapseDataGridView : DataGridView
    {
    }
}
