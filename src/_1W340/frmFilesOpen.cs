using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using _1W340.Properties;

namespace _1W340
{
    /// <summary>
    /// 打开数据文件: shows the rows of one saved data file (CSVDemo.WriteTxt) in a grid.
    /// </summary>
    public partial class frmFilesOpen : Form
    {
        public frmFilesOpen()
        {
            InitializeComponent();
        }

        private void frmFilesOpen_Load(object sender, EventArgs e)
        {
            if (!Settings.Default.Language)
            {
                this.Text = "打开数据文件";
                btnOpen.Text = "打开...";
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = (Settings.Default.Language ? "Data files" : "数据文件") + " (*.csv;*.txt)|*.csv;*.txt";
            dialog.InitialDirectory = Settings.Default.FilePath;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadFile(dialog.FileName);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 显示文件内容: one grid row per line, one cell per ','-separated field.
        /// </summary>
        public void LoadFile(string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            int count = 0;
            foreach (string line in lines)
            {
                count = Math.Max(count, line.Split(',').Length);
            }
            gvData.Rows.Clear();
            gvData.Columns.Clear();
            for (int i = 0; i < count; i++)
            {
                gvData.Columns.Add("col" + i, (i + 1).ToString());
            }
            foreach (string line in lines)
            {
                gvData.Rows.Add(line.Split(','));
            }
            lblFile.Text = path;
        }
    }
}
