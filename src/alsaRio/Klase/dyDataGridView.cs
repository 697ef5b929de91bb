/*
 * DataGridView subclass with no added members; behaves as DataGridView.
 */
using System.Windows.Forms;

namespace alsaRio.Klase
{
    public class dyDataGridView : DataGridView
    {
    }
}
