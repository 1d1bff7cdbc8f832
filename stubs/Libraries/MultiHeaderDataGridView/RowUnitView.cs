// Stand-in for MultiHeaderDataGridView.RowUnitView, a third-party DataGridView with grouped (multi-row) column headers
// whose assembly is not part of the project. 1W340 only uses ordinary DataGridView members on it, so this is a plain
// DataGridView; the grouped header painting of the original is not reproduced.
using System.Windows.Forms;

namespace MultiHeaderDataGridView
{
    public class RowUnitView : DataGridView
    {
    }
}
