/*
 * Edits one layer of a tile record's 5×5 shape as check boxes, with an extra All column and All
 * row. The constructor builds a 6×6 box grid plus row and column labels. Each box reports every
 * change through CellChecked, but reports through ShapeChanged only when the Data setter is not
 * running. The Data setter reads bit Number of each shape cell into a boolean layout and passes it
 * to SetLayout, which checks the matching boxes and the All boxes, so Number must be set before
 * Data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JA2DataLoad;
using LocalizerNameSpace;

namespace JsdEditor
{
    public class LayoutEditor2 : UserControl, IView
    {
        /// <summary>
        /// CELL_SIZE is the pixel size of one box and the step between rows. LABEL_SIZE is the
        /// width of the row labels and the All column header.
        /// </summary>
        public const int CELL_SIZE = 15;
        public const int LABEL_SIZE = 25;

        /// <summary>
        /// Indices up to DIM_HOR - 1 and DIM_VER - 1 are shape cells; the extra index DIM_HOR or
        /// DIM_VER in cells is the All column or row.
        /// </summary>
        private const int DIM_HOR = 5;
        private const int DIM_VER = 5;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // LayoutEditor2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblName);
            this.Name = "LayoutEditor2";
            this.Size = new System.Drawing.Size(120, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// cells[5, y] is row y's All box, cells[x, 5] is column x's All box, and cells[5, 5] is
        /// the corner box for the whole layer.
        /// </summary>
        private CheckBox[,] cells = new CheckBox[DIM_HOR + 1, DIM_VER + 1];


        public event EventHandler<CellCheckedEventArgs> CellChecked;

        public event EventHandler<CellCheckedEventArgs> ShapeChanged;

        /// <summary>
        /// True while the Data setter runs SetLayout, whose changes are no user's clicks.
        /// </summary>
        private bool settingLayout;

        public LayoutEditor2()
        {
            InitializeComponent();
            for (int y = 0; y <= DIM_VER; y++)
            {
                // row headers
                Label rowHeader = new Label();
                if (y == DIM_VER)
                {
                    rowHeader.Text = Localizer.GetString("All");
                }
                else
                {
                    rowHeader.Text = (y + 1).ToString();
                }
                // Rows start two cell heights down (30 px for y = 0), which leaves room above for
                // the name label and the column headers at 15 px.
                rowHeader.Location = new Point(0, CELL_SIZE * (y + 2));
                rowHeader.Size = new Size(LABEL_SIZE, CELL_SIZE);
                Controls.Add(rowHeader);
                for (int x = 0; x <= DIM_HOR; x++)
                {
                    // column headers
                    if (y == 0)
                    {
                        Label columnHeader = new Label();
                        if (x == DIM_HOR)
                        {
                            columnHeader.Text = Localizer.GetString("All");
                        }
                        else
                        {
                            columnHeader.Text = (x + 1).ToString();
                        }
                        columnHeader.Location = new Point(CELL_SIZE * x + LABEL_SIZE, CELL_SIZE);
                        if (x == DIM_HOR)
                        {
                            columnHeader.Size = new Size(LABEL_SIZE, CELL_SIZE);
                        }
                        else
                        {
                            columnHeader.Size = new Size(CELL_SIZE, CELL_SIZE);
                        }
                        Controls.Add(columnHeader);
                    }
                    // cell
                    CheckBox cell = new CheckBox();
                    cell.Text = string.Empty;
                    // Cells are laid out mirrored: x = 0 is drawn rightmost (15 * 4 = 60) and x =
                    // 4 leftmost (0). The All column comes right after them.
                    int mirrorX = x == DIM_HOR ? CELL_SIZE * DIM_HOR : CELL_SIZE * (DIM_HOR - x - 1);
                    cell.Location = new Point(mirrorX + LABEL_SIZE, CELL_SIZE * (y + 2));
                    cell.Size = new Size(CELL_SIZE, CELL_SIZE);
                    // The for-loop variables are shared by all iterations, so these copies make
                    // each handler report its own cell.
                    int localX = x;
                    int localY = y;
                    cell.CheckedChanged += (sender, args) =>
                    {
                        CellCheckedEventArgs eArgs = new CellCheckedEventArgs();
                        eArgs.X = localX; eArgs.Y = localY; eArgs.Checked = cell.Checked;
                        // This event fires for every change, including changes made by SetLayout.
                        if (CellChecked != null)
                        {
                            CellChecked(this, eArgs);
                        }
                        if (!settingLayout && ShapeChanged != null)
                        {
                            // Adds the layer: Z is Number and CellValue is its bit, so Number = 2
                            // gives 1 << 2 = 4.
                            eArgs.Z = number; eArgs.CellValue = 1 << number;
                            ShapeChanged(this, eArgs);
                        }
                    };
                    // Gray marks the All boxes of the last column and the last row.
                    if (x == DIM_HOR || y == DIM_VER)
                    {
                        cell.BackColor = Color.Gray;
                    }
                    cells[x, y] = cell;
                    Controls.Add(cell);
                }
            }
        }

        public string DisplayName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        private int number;

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Shows layer Number of the record's shape.
        /// </summary>
        public JsdTileRecord Data
        {
            set
            {
                Boolean[,] layout = new Boolean[DIM_HOR, DIM_VER];
                for (int y = 0; y < DIM_VER; y++)
                {
                    for (int x = 0; x < DIM_HOR; x++)
                    {
                        // A box is checked when bit Number is set. With Number = 2 the mask is 4,
                        // so a shape value of 5 (binary 101) checks the box and 3 (binary 011)
                        // leaves it clear.
                        layout[x, y] = (value.Shape[x, y] & (1 << number)) != 0;
                    }
                }
                // SetLayout's Checked changes run the boxes' handlers; this flag stops them from
                // raising ShapeChanged, and the finally block resets it even if SetLayout throws.
                settingLayout = true;
                try
                {
                    SetLayout(layout);
                }
                finally
                {
                    settingLayout = false;
                }
            }
        }

        /// <summary>
        /// Установка слоя.        
        /// </summary>
        public void SetLayout(Boolean[,] layout)
        {
            // diag starts true and is ANDed with each row result and each column result, so the
            // corner box ends up checked only when all 25 cells are set.
            Boolean diag = true;
            for (int y = 0; y < DIM_VER; y++)
            {
                Boolean row = true;
                for (int x = 0; x < DIM_HOR; x++)
                {
                    Boolean val = layout[x, y];
                    row = row & val;
                    cells[x, y].Checked = val;
                }
                diag = diag & row;
                // Row y's All box is checked only when all five cells of that row are checked; one
                // empty cell leaves it clear.
                cells[DIM_HOR, y].Checked = row;
            }
            for (int x = 0; x < DIM_HOR; x++)
            {
                Boolean col = true;
                for (int y = 0; y < DIM_VER; y++)
                {
                    Boolean val = layout[x, y];
                    col = col & val;
                    // Setting Checked to its current value raises no CheckedChanged, so repeating
                    // the row loop's assignments here does not fire the handlers again.
                    cells[x, y].Checked = val;
                }
                diag = diag & col;
                // Column x's All box follows the same rule down the column.
                cells[x, DIM_VER].Checked = col;
            }
            cells[DIM_HOR, DIM_VER].Checked = diag;
        }

    }
}
