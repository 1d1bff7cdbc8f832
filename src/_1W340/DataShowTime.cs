/*
 * Shows each entry of TcpTest.Model.ArryModel.gvrows as a tile in a grid. Each tile is a panel
 * holding a UserControlLoadData grid of four rows and two columns, filled from that source row's
 * cells. MainForm's EventShowTime drives it: the first event after loading or hiding builds the
 * tiles and their name-keyed dictionary, and later events find each tile by name, rewrite its
 * values and flip its text colour. CalcPanelRectangle lays the tiles out, and SetPanlRectangle
 * reapplies that layout and the middle-row font on resize. Status-strip labels change font sizes
 * for all tiles, and change the width or height of one tile once a cell click has picked it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace _1W340
{
    /// <summary>
    /// Closing requests are turned into Hide, so the instance and its MainForm subscription stay
    /// alive.
    /// </summary>
    public class DataShowTime : Form
    {
        /// <summary>
        /// Tile count SetPanlRectangle lays out; it stays 2 until the first build sets it to the
        /// gvrows count.
        /// </summary>
        private int panlCount = 2;
        private Panel panelItems;
        private MainForm _mainForm = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// False means the next EventShowTime rebuilds all tiles; it is set after a build and
        /// cleared when the form is hidden or a refresh throws.
        /// </summary>
        private bool Load = false;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.Timer timer1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private Label label1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel toolStripStatusLabel10;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel11;
        private ToolStripStatusLabel toolStripStatusLabel12;
        private ToolStripStatusLabel toolStripStatusLabel13;
        private ToolStripStatusLabel toolStripStatusLabel14;
        private ToolStripStatusLabel toolStripStatusLabel15;
        /// <summary>
        /// Font size for rows 0, 2 and 3 of every tile, changed in steps of 2 by labels 4 and 7.
        /// </summary>
        private float FontSizeTo = 10F;
        /// <summary>
        /// Tiles keyed by panel name, which is source cells 1 and 2 joined by an underscore; a
        /// repeated key makes Add throw.
        /// </summary>
        private Dictionary<string, Panel> panls;
        /// <summary>
        /// Font size of row 1 in every tile, recomputed from tile height by SetPanlRectangle and
        /// changed in steps of 3 by labels 2 and 5.
        /// </summary>
        private float FontSize;
        /// <summary>
        /// Set after the first SetPanlRectangle pass that finds tiles, so the smaller font formula
        /// for more than four tiles applies only on that pass.
        /// </summary>
        private bool FootSet=false;

        public DataShowTime()
        {
            InitializeComponent();
            // Painting everything in WM_PAINT through a back buffer cuts flicker while many tiles
            // are redrawn.
            this.SetStyle(ControlStyles.UserPaint |
                                    ControlStyles.AllPaintingInWmPaint |
                                    ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// Only this constructor subscribes to MainForm.EventShowTime; a form made with the
        /// parameterless one never receives data.
        /// </summary>
        public DataShowTime(MainForm mainForm)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint |
                                    ControlStyles.AllPaintingInWmPaint |
                                    ControlStyles.DoubleBuffer, true);
           this.UpdateStyles();
           _mainForm = mainForm;
           _mainForm.EventShowTime +=new MainForm.EventShowDataTime(_mainForm_EventShowTime);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on whatever thread raises EventShowTime, so every control change goes through
        /// Invoke or BeginInvoke; Load chooses between building tiles and updating them.
        /// </summary>
        void _mainForm_EventShowTime()
        {
            if (!Load)
            {
                // Removes the designer's label1 and any tiles from an earlier build before new
                // ones are added.
                this.Invoke(new ThreadStart(() =>
                {
                    panelItems.Controls.Clear();
                }));
               
                // With an empty gvrows no tiles are built, yet Load still becomes true, so later
                // events run the update branch over nothing until Load is cleared.
                if (TcpTest.Model.ArryModel.gvrows.Count > 0)
                {
                    panls = new Dictionary<string, Panel>();
                    // One rectangle per source row, produced in the order the loop below walks
                    // gvrows, so items indexes rcts in step.
                    IList<Rectangle> rcts = CalcPanelRectangle(TcpTest.Model.ArryModel.gvrows.Count, this.panelItems.Size);
                    int items = 0;
                    foreach (KeyValuePair<string, DataGridViewRow> item in TcpTest.Model.ArryModel.gvrows)
                    {
                        Rectangle ceil = rcts[items];
                        Panel panel = new Panel();
                        panel.BackColor = Color.White;
                        panel.Width = ceil.Width;
                        panel.Height = ceil.Height;
                        panel.Left = ceil.X;
                        panel.Top = ceil.Y;
                        // The name is the key used by panls and by Controls.Find in later updates;
                        // cells "A" and "3" give "A_3".
                        panel.Name = item.Value.Cells[1].Value.ToString()+"_" + item.Value.Cells[2].Value.ToString();
                        this.Invoke(new ThreadStart(() => 
                        {
                            UserControlLoadData ctor = new UserControlLoadData();
                            // Column 0 gets half the width plus 3 and column 1 the rest: width 301
                            // gives 153 and 148.
                            int wLen = panel.Width / 2;
                            ctor.CtorldataView.Columns[0].Width = wLen+3;
                            ctor.CtorldataView.Columns[1].Width = panel.Width - wLen-3;
                            // Rows 0, 2 and 3 each take 10% of the height, rounded by
                            // Convert.ToInt32, and row 1 takes what remains: height 200 gives 20,
                            // 140, 20, 20.
                            int row1 = Convert.ToInt32(panel.Height * 0.1);
                            int row2 = Convert.ToInt32(panel.Height * 0.1);
                            int row3 = Convert.ToInt32(panel.Height * 0.1);
                            ctor.CtorldataView.Rows[0].Height = row1;
                            ctor.CtorldataView.Rows[1].Height = panel.Height - row1 - row2 - row3;
                            ctor.CtorldataView.Rows[2].Height = row2;
                            ctor.CtorldataView.Rows[3].Height = row3;

                            // Cell 0 is the tile title unless it contains "Unnamed" or "未命名", in
                            // which case cell 1 is shown.
                            ctor.CtorldataView.Rows[0].Cells[0].Value = (!item.Value.Cells[0].Value.ToString().Contains("Unnamed") && !item.Value.Cells[0].Value.ToString().Contains("未命名"))
                                ? item.Value.Cells[0].Value.ToString() : item.Value.Cells[1].Value.ToString();
                            ctor.CtorldataView.Rows[0].Cells[1].Value = item.Value.Cells[2].Value.ToString();
                            // Every capital C becomes ℃, so "23.5C" shows as "23.5℃"; the percent
                            // column stays blank when its source cell is empty.
                            ctor.CtorldataView.Rows[1].Cells[0].Value = item.Value.Cells[3].Value.ToString().Replace("C", "℃");
                            ctor.CtorldataView.Rows[1].Cells[1].Value = item.Value.Cells[7].Value.ToString() != "" ? item.Value.Cells[7].Value.ToString() + "%" : "";
                            ctor.CtorldataView.Rows[2].Cells[0].Value = "△   " + item.Value.Cells[4].Value.ToString().Replace("C", "℃");
                            ctor.CtorldataView.Rows[2].Cells[1].Value = item.Value.Cells[8].Value.ToString() != "" ? "△   " + item.Value.Cells[8].Value.ToString() + "%" : "";
                            ctor.CtorldataView.Rows[3].Cells[0].Value = "▽   " + item.Value.Cells[5].Value.ToString().Replace("C", "℃");
                            ctor.CtorldataView.Rows[3].Cells[1].Value = item.Value.Cells[9].Value.ToString() != "" ? "▽   " + item.Value.Cells[9].Value.ToString() + "%" : "";
                            // New tiles start pink with blue text; the update branch alternates
                            // the text colour starting from this blue.
                            ctor.CtorldataView.Rows[0].DefaultCellStyle.BackColor = Color.LightPink;
                            ctor.CtorldataView.Rows[1].DefaultCellStyle.BackColor = Color.LightPink;
                            ctor.CtorldataView.Rows[2].DefaultCellStyle.BackColor = Color.LightPink;
                            ctor.CtorldataView.Rows[3].DefaultCellStyle.BackColor = Color.LightPink;
                            ctor.CtorldataView.Rows[0].DefaultCellStyle.ForeColor = Color.Blue;
                            ctor.CtorldataView.Rows[1].DefaultCellStyle.ForeColor = Color.Blue;
                            ctor.CtorldataView.Rows[2].DefaultCellStyle.ForeColor = Color.Blue;
                            ctor.CtorldataView.Rows[3].DefaultCellStyle.ForeColor = Color.Blue;
                            ctor.Width = panel.Width;
                            ctor.Height = panel.Height;
                            // Tag links the grid back to its panel so CtorldataView_CellClick can
                            // pick the tile for resizing.
                            ctor.ParentPanle = panel;
                            ctor.CtorldataView.Tag = panel;
                            ctor.CtorldataView.CellClick +=new DataGridViewCellEventHandler(CtorldataView_CellClick);
                           
                            panel.Controls.Add(ctor);
                            panls.Add(panel.Name, panel);
                            this.panelItems.Controls.Add(panel);
                        }));
                        items++;
                    }
                    // Queued so font setup and layout run on the UI thread after the tiles are
                    // added; rows 0, 2 and 3 get FontSizeTo here only when there are more than
                    // four tiles.
                    this.BeginInvoke(new ThreadStart(()=>{
                        if (panls.Count > 4) SettingFontSizeTo();
                        SetPanlRectangle();
                        
                    }));
                    // SetPanlRectangle computes its rectangles from this count and indexes them by
                    // position in panls.
                    panlCount = TcpTest.Model.ArryModel.gvrows.Count;
                }
                Load = true;
            }
            else
            {
                try
                {
                    ThreadStart fp = null;
                    
                    foreach (KeyValuePair<string, DataGridViewRow> item in TcpTest.Model.ArryModel.gvrows)
                    {
                        fp = new ThreadStart(() =>
                        {
                            // Finds the tile by the name built from cells 1 and 2; a source row
                            // added after the build has no tile, so ctrls[0] throws, Invoke
                            // rethrows it here, and the catch clears Load so the next event
                            // rebuilds everything.
                            Control[] ctrls=  panelItems.Controls.Find(item.Value.Cells[1].Value.ToString()+"_"+ item.Value.Cells[2].Value.ToString(),true);
                            Panel panle=ctrls[0] as Panel;
                            UserControlLoadData ctor = panle.Controls[0] as UserControlLoadData;
                            ctor.CtorldataView.Rows[0].Cells[0].Value = (!item.Value.Cells[0].Value.ToString().Contains("Unnamed") && !item.Value.Cells[0].Value.ToString().Contains("未命名"))
                            ? item.Value.Cells[0].Value.ToString() : item.Value.Cells[1].Value.ToString();
                            ctor.CtorldataView.Rows[0].Cells[1].Value = item.Value.Cells[2].Value.ToString();
                            ctor.CtorldataView.Rows[1].Cells[0].Value = item.Value.Cells[3].Value.ToString().Replace("C", "℃");
                            ctor.CtorldataView.Rows[1].Cells[1].Value = item.Value.Cells[7].Value.ToString()!=""?item.Value.Cells[7].Value.ToString() + "%":"";
                            ctor.CtorldataView.Rows[2].Cells[0].Value = "△   " + item.Value.Cells[4].Value.ToString().Replace("C", "℃");
                            ctor.CtorldataView.Rows[2].Cells[1].Value = item.Value.Cells[8].Value.ToString() != "" ? "△   " + item.Value.Cells[8].Value.ToString() + "%" : "";
                            ctor.CtorldataView.Rows[3].Cells[0].Value = "▽   " + item.Value.Cells[5].Value.ToString().Replace("C", "℃");
                            ctor.CtorldataView.Rows[3].Cells[1].Value = item.Value.Cells[9].Value.ToString() != "" ? "▽   " + item.Value.Cells[9].Value.ToString() + "%" : "";

                            // A red source row turns the whole tile red; otherwise the text flips
                            // between blue and green on every event, e.g. red, then blue, then
                            // green, then blue.
                            if (item.Value.DefaultCellStyle.ForeColor == Color.Red)
                            {
                                ctor.CtorldataView.Rows[0].DefaultCellStyle.ForeColor = item.Value.DefaultCellStyle.ForeColor;
                                ctor.CtorldataView.Rows[1].DefaultCellStyle.ForeColor = item.Value.DefaultCellStyle.ForeColor;
                                ctor.CtorldataView.Rows[2].DefaultCellStyle.ForeColor = item.Value.DefaultCellStyle.ForeColor;
                                ctor.CtorldataView.Rows[3].DefaultCellStyle.ForeColor = item.Value.DefaultCellStyle.ForeColor;
                                
                            }
                            else
                            {
                                if (ctor.CtorldataView.Rows[0].DefaultCellStyle.ForeColor == Color.Blue)
                                {
                                    ctor.CtorldataView.Rows[0].DefaultCellStyle.ForeColor = Color.Green;
                                    ctor.CtorldataView.Rows[1].DefaultCellStyle.ForeColor = Color.Green;
                                    ctor.CtorldataView.Rows[2].DefaultCellStyle.ForeColor = Color.Green;
                                    ctor.CtorldataView.Rows[3].DefaultCellStyle.ForeColor = Color.Green;
                                }
                                else
                                {
                                    ctor.CtorldataView.Rows[0].DefaultCellStyle.ForeColor = Color.Blue;
                                    ctor.CtorldataView.Rows[1].DefaultCellStyle.ForeColor = Color.Blue;
                                    ctor.CtorldataView.Rows[2].DefaultCellStyle.ForeColor = Color.Blue;
                                    ctor.CtorldataView.Rows[3].DefaultCellStyle.ForeColor = Color.Blue;
                                }
                                
                            }
                            // Drops any cell selection so its highlight does not cover the row
                            // colours.
                            ctor.CtorldataView.ClearSelection();
                        });
                        this.Invoke(fp);
                    }
                }
                catch { Load = false; }
            }
        }

        /// <summary>
        /// Makes the clicked tile the target of the four width and height labels; a grid without a
        /// Tag is ignored.
        /// </summary>
        private void CtorldataView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView  source = sender as DataGridView;
            if (source.Tag != null)
            {
                CurrePanel = source.Tag as Panel;
            }
        }

        private void DataShowTime_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Splits the area into a near-square grid filled left to right, row by row, with 1-pixel
        /// gaps; returns channelCount rectangles, none for 0.
        /// </summary>
        IList<Rectangle> CalcPanelRectangle(int channelCount, Size TotalArea)
        {
            IList<Rectangle> ret = new List<Rectangle>();
            // numH is the column count: 1 for one tile, 2 for two to four, the rounded-up square
            // root up to 64, and 8 above that, where further rows extend below the area.
            int numH;
            if (channelCount <= 1)
                numH = 1;
            else if (channelCount <= 4)
                numH = 2;
            else if (channelCount > 64)
                numH = 8;
            else
                numH = (int)Math.Ceiling(Math.Sqrt((double)channelCount));
            // Subtracting numH leaves room for the 1-pixel gaps: 9 tiles in 600x400 give numH 3, w
            // 199 and h 132.
            int w = (TotalArea.Width-numH) / numH;
            int h = (TotalArea.Height-numH) / numH;
            for (int i = 0; i < channelCount; i++)
            {
                Rectangle rect = new Rectangle();
                rect.Width = w;
                rect.Height = h;

                // Each row starts at X 1, one tile height plus 1 below the tile numH back; in the
                // example tile 1 is at (201, 1) and tile 3 at (1, 134).
                if (i % numH == 0)
                {
                    rect.X = 1;
                    if (i == 0)
                        rect.Y =1;
                    else
                        rect.Y = ret[i - numH].Y + h+1;
                }
                else
                {
                    rect.X = ret[i - 1].X + w+1;
                    rect.Y = ret[i - 1].Y;
                }
                ret.Add(rect);
            }

            return ret;
        }

        /// <summary>
        /// Reapplies the grid to existing tiles, resizing each tile's control, columns and rows
        /// with the same split as the build, and sets row 1's font from the tile height.
        /// </summary>
        private void SetPanlRectangle()
        {
            IList<Rectangle> rcts = CalcPanelRectangle(panlCount, this.panelItems.Size);
            if (panls != null)
            {
                int item = 0;
                foreach (KeyValuePair<string, Panel> panle in panls)
                {
                    // rcts holds panlCount entries, taken by each tile's enumeration position in
                    // panls.
                    Rectangle ceil = rcts[item];
                    Panel panel =panle.Value;
                    panel.Width = ceil.Width;
                    panel.Height = ceil.Height;
                    panel.Left = ceil.X;
                    panel.Top = ceil.Y;

                    // Keeps the tile's control filling the panel before its grid is re-split.
                    foreach(Control cctor in panel.Controls)
                    {
                        cctor.Width = panel.Width;
                        cctor.Height = panel.Height;
                        UserControlLoadData ctor = cctor as UserControlLoadData;

                        int wLen = panel.Width / 2;
                        ctor.CtorldataView.Columns[0].Width = wLen + 3;
                        ctor.CtorldataView.Columns[1].Width = panel.Width - wLen - 3;
                        int row1 = Convert.ToInt32(panel.Height * 0.1);
                        int row2 = Convert.ToInt32(panel.Height * 0.1);
                        int row3 = Convert.ToInt32(panel.Height * 0.1);
                        ctor.CtorldataView.Rows[0].Height = row1;
                        ctor.CtorldataView.Rows[1].Height = panel.Height - row1 - row2 - row3;
                        ctor.CtorldataView.Rows[2].Height = row2;
                        ctor.CtorldataView.Rows[3].Height = row3;
                        // Row 1's font is height/10+10 in integer arithmetic, but on the first
                        // pass with more than four tiles it is height/10+1: height 132 gives 14,
                        // then 23 on later resizes.
                        FontSize = panel.Height/10+10;
                        if (panls.Count > 4&&!FootSet) FontSize = panel.Height / 10+1;
                        ctor.CtorldataView.Rows[1].DefaultCellStyle.Font = new Font("微软雅黑", FontSize);
                    }

                    item++;
                }
                // From here on resizes use the larger formula and overwrite any size chosen with
                // labels 2 and 5.
                FootSet = true;
            }

            rcts.Clear();
            rcts = null;
        }

        /// <summary>
        /// Skips layout while minimized, when the client area collapses; exceptions from layout are
        /// swallowed.
        /// </summary>
        private void DataShowTime_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (WindowState == FormWindowState.Minimized)
                    return;
                SetPanlRectangle();
            }
            catch { return; }
        }

        /// <summary>
        /// Cancels the close and hides the form; clearing Load makes the next event rebuild the
        /// tiles from the current gvrows.
        /// </summary>
        private void DataShowTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            Load = false;
            this.Hide();
        }

        /// <summary>
        /// Enlarges row 1's font in every tile by 3 points.
        /// </summary>
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            FontSize += 3;
            SettingFontSize();
           
        }

        private void toolStripStatusLabel5_Click(object sender, EventArgs e)
        {
            // Shrinks only while the result stays above 10: from 14 it goes to 11 and then stops.
            if (FontSize - 3 > 10)
            {
                FontSize -= 3;
                SettingFontSize();
            }
        }

        /// <summary>
        /// Applies FontSize to row 1 of every tile; does nothing before the first build.
        /// </summary>
        void SettingFontSize()
        {
            if (panls == null) return;
            foreach (KeyValuePair<string, Panel> panle in panls)
            {
                Panel panel = panle.Value;
                foreach (Control cctor in panel.Controls)
                {
                    UserControlLoadData ctor = cctor as UserControlLoadData;
                     ctor.CtorldataView.Rows[1].DefaultCellStyle.Font = new Font("微软雅黑", FontSize);
                }
            }
        }

        /// <summary>
        /// Applies FontSizeTo to rows 0, 2 and 3 of every tile; does nothing before the first
        /// build.
        /// </summary>
        private void SettingFontSizeTo()
        {
            if (panls == null) return;
            foreach (KeyValuePair<string, Panel> panle in panls)
            {
                Panel panel = panle.Value;
                foreach (Control cctor in panel.Controls)
                {
                    UserControlLoadData ctor = cctor as UserControlLoadData;
                    ctor.CtorldataView.Rows[0].DefaultCellStyle.Font = new Font("微软雅黑", FontSizeTo);
                    ctor.CtorldataView.Rows[2].DefaultCellStyle.Font = new Font("微软雅黑", FontSizeTo);
                    ctor.CtorldataView.Rows[3].DefaultCellStyle.Font = new Font("微软雅黑", FontSizeTo);
                    
                }
            }
        }

        private void toolStripStatusLabel7_Click(object sender, EventArgs e)
        {
            // Shrinks by 2 only while the result stays above 3: from 10 it goes to 8, 6, 4 and
            // stops.
            if (FontSizeTo - 2 > 3)
            {
                FontSizeTo -= 2;
                SettingFontSizeTo();
            }
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            FontSizeTo += 2;
            SettingFontSizeTo();
        }

        /// <summary>
        /// Tile chosen by the last cell click; null until one is clicked, so the four resize labels
        /// do nothing before that.
        /// </summary>
        Panel CurrePanel;

        /// <summary>
        /// Widens the chosen tile by 10 pixels and re-splits its columns; neighbouring tiles do not
        /// move, and the next SetPanlRectangle resets the size.
        /// </summary>
        private void toolStripStatusLabel11_Click(object sender, EventArgs e)
        {
            if (CurrePanel != null)
            {
                CurrePanel.Width += 10;
                UserControlLoadData ctor = CurrePanel.Controls[0] as UserControlLoadData;
                int wLen = CurrePanel.Width / 2;
                ctor.CtorldataView.Columns[0].Width = wLen + 3;
                ctor.CtorldataView.Columns[1].Width = CurrePanel.Width - wLen - 3;
                ctor.Width = CurrePanel.Width;
                ctor.CtorldataView.Width = CurrePanel.Width;
            }
        }

        /// <summary>
        /// Narrows the chosen tile by 10 pixels with the same column split as widening.
        /// </summary>
        private void toolStripStatusLabel10_Click(object sender, EventArgs e)
        {
            if (CurrePanel != null)
            {
                CurrePanel.Width -= 10;
                UserControlLoadData ctor = CurrePanel.Controls[0] as UserControlLoadData;
                int wLen = CurrePanel.Width / 2;
                ctor.CtorldataView.Columns[0].Width = wLen + 3;
                ctor.CtorldataView.Columns[1].Width = CurrePanel.Width - wLen - 3;
                ctor.Width = CurrePanel.Width;
                ctor.CtorldataView.Width = CurrePanel.Width;
            }
        }

        /// <summary>
        /// Makes the chosen tile 10 pixels taller and redistributes its rows with the build's 10%
        /// split.
        /// </summary>
        private void toolStripStatusLabel15_Click(object sender, EventArgs e)
        {
            if (CurrePanel != null)
            {
                CurrePanel.Height += 10;
                UserControlLoadData ctor = CurrePanel.Controls[0] as UserControlLoadData;
                ctor.Height = CurrePanel.Height;
                int row1 = Convert.ToInt32(CurrePanel.Height * 0.1);
                int row2 = Convert.ToInt32(CurrePanel.Height * 0.1);
                int row3 = Convert.ToInt32(CurrePanel.Height * 0.1);
                ctor.CtorldataView.Rows[0].Height = row1;
                ctor.CtorldataView.Rows[1].Height = CurrePanel.Height - row1 - row2 - row3;
                ctor.CtorldataView.Rows[2].Height = row2;
                ctor.CtorldataView.Rows[3].Height = row3;

            }
        }

        /// <summary>
        /// Makes the chosen tile 10 pixels shorter with the same row split.
        /// </summary>
        private void toolStripStatusLabel12_Click(object sender, EventArgs e)
        {
            if (CurrePanel != null)
            {
                CurrePanel.Height -= 10;
                UserControlLoadData ctor = CurrePanel.Controls[0] as UserControlLoadData;
                int row1 = Convert.ToInt32(CurrePanel.Height * 0.1);
                int row2 = Convert.ToInt32(CurrePanel.Height * 0.1);
                int row3 = Convert.ToInt32(CurrePanel.Height * 0.1);
                ctor.Height = CurrePanel.Height;
                ctor.CtorldataView.Rows[0].Height = row1;
                ctor.CtorldataView.Rows[1].Height = CurrePanel.Height - row1 - row2 - row3;
                ctor.CtorldataView.Rows[2].Height = row2;
                ctor.CtorldataView.Rows[3].Height = row3;

            }
        }

        #region 界面生成代码
        /// <summary>
        /// panelItems holds the tiles and starts with label1; the status strip shows its labels in
        /// this order, and only labels 2, 5, 4, 7, 11, 10, 15 and 12 get click handlers. Sizes,
        /// texts and other values come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataShowTime));
            this.panelItems = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel11 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel13 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel14 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel15 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel12 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelItems.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelItems
            // 
            resources.ApplyResources(this.panelItems, "panelItems");
            this.panelItems.Controls.Add(this.label1);
            this.panelItems.Name = "panelItems";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel11,
            this.toolStripStatusLabel13,
            this.toolStripStatusLabel10,
            this.toolStripStatusLabel14,
            this.toolStripStatusLabel15,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel12,});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // toolStripStatusLabel3
            // 
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel5
            // 
            resources.ApplyResources(this.toolStripStatusLabel5, "toolStripStatusLabel5");
            this.toolStripStatusLabel5.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Click += new System.EventHandler(this.toolStripStatusLabel5_Click);
            // 
            // toolStripStatusLabel6
            // 
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            // 
            // toolStripStatusLabel4
            // 
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            this.toolStripStatusLabel4.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Click += new System.EventHandler(this.toolStripStatusLabel4_Click);
            // 
            // toolStripStatusLabel9
            // 
            resources.ApplyResources(this.toolStripStatusLabel9, "toolStripStatusLabel9");
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            // 
            // toolStripStatusLabel7
            // 
            resources.ApplyResources(this.toolStripStatusLabel7, "toolStripStatusLabel7");
            this.toolStripStatusLabel7.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Click += new System.EventHandler(this.toolStripStatusLabel7_Click);
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel11
            // 
            resources.ApplyResources(this.toolStripStatusLabel11, "toolStripStatusLabel11");
            this.toolStripStatusLabel11.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel11.Name = "toolStripStatusLabel11";
            this.toolStripStatusLabel11.Click += new System.EventHandler(this.toolStripStatusLabel11_Click);
            // 
            // toolStripStatusLabel13
            // 
            resources.ApplyResources(this.toolStripStatusLabel13, "toolStripStatusLabel13");
            this.toolStripStatusLabel13.Name = "toolStripStatusLabel13";
            // 
            // toolStripStatusLabel10
            // 
            resources.ApplyResources(this.toolStripStatusLabel10, "toolStripStatusLabel10");
            this.toolStripStatusLabel10.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Click += new System.EventHandler(this.toolStripStatusLabel10_Click);
            // 
            // toolStripStatusLabel14
            // 
            resources.ApplyResources(this.toolStripStatusLabel14, "toolStripStatusLabel14");
            this.toolStripStatusLabel14.Name = "toolStripStatusLabel14";
            // 
            // toolStripStatusLabel15
            // 
            resources.ApplyResources(this.toolStripStatusLabel15, "toolStripStatusLabel15");
            this.toolStripStatusLabel15.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel15.Name = "toolStripStatusLabel15";
            this.toolStripStatusLabel15.Click += new System.EventHandler(this.toolStripStatusLabel15_Click);
            // 
            // toolStripStatusLabel8
            // 
            resources.ApplyResources(this.toolStripStatusLabel8, "toolStripStatusLabel8");
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            // 
            // toolStripStatusLabel12
            // 
            resources.ApplyResources(this.toolStripStatusLabel12, "toolStripStatusLabel12");
            this.toolStripStatusLabel12.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel12.Name = "toolStripStatusLabel12";
            this.toolStripStatusLabel12.Click += new System.EventHandler(this.toolStripStatusLabel12_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelItems);
            this.Controls.Add(this.statusStrip1);
            this.Name = "DataShowTime";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataShowTime_FormClosing);
            this.SizeChanged += new System.EventHandler(this.DataShowTime_SizeChanged);
            this.panelItems.ResumeLayout(false);
            this.panelItems.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
