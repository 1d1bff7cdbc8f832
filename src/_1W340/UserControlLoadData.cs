using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// One live data tile of DataShowTime: a read-only 2 x 4 grid without headers. Row 0 holds the
    /// name and probe id, row 1 the values, rows 2 and 3 the upper and lower limits. DataShowTime
    /// fills the cells and sets the sizes, colours and fonts.
    /// </summary>
    public partial class UserControlLoadData : UserControl
    {
        /// <summary>
        /// The panel this tile sits in, set by DataShowTime.
        /// </summary>
        public Panel ParentPanle;

        public UserControlLoadData()
        {
            InitializeComponent();
            CtorldataView.Rows.Add(4);
        }
    }
}
