/*
 * Builds the main window from two data grids plus five layer editors, one per height level, and
 * passes the tile grid and the layers to a ShapePresenter as its views. The layers start disabled.
 * They are enabled only once the tile grid's binding source reports a current record, and by then
 * that record has been handed to the presenter as Data. Construction order matters:
 * InitializeComponent, then the layers, then the presenter, then the CurrentChanged subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JA2DataLoad;
using LocalizerNameSpace;

namespace JsdEditor
{
    /// <summary>
    /// The main window: the tile grid, the aux-frame grid and the five layers of the current
    /// tile's shape.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Height levels 0 to 4; layer z edits the profile bit 1 &lt;&lt; z.
        /// </summary>
        private const int LAYERS = 5;

        private IContainer components;
        private TilesDataGrid tilesDataGrid;
        private AuxilarityDataGrid auxilarityDataGrid;
        /// <summary>
        /// Filled in the constructor so that index z holds the layer whose Number is z.
        /// </summary>
        private LayoutEditor2[] layoutEditors = new LayoutEditor2[LAYERS];
        private ShapePresenter shapePresenter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tilesDataGrid = new JsdEditor.TilesDataGrid(this.components);
            this.auxilarityDataGrid = new JsdEditor.AuxilarityDataGrid(this.components);
            this.SuspendLayout();
            // 
            // tilesDataGrid
            // 
            this.tilesDataGrid.Location = new System.Drawing.Point(12, 12);
            this.tilesDataGrid.Name = "tilesDataGrid";
            this.tilesDataGrid.Size = new System.Drawing.Size(300, 260);
            this.tilesDataGrid.TabIndex = 0;
            // 
            // auxilarityDataGrid
            // 
            this.auxilarityDataGrid.Location = new System.Drawing.Point(324, 12);
            this.auxilarityDataGrid.Name = "auxilarityDataGrid";
            this.auxilarityDataGrid.Size = new System.Drawing.Size(460, 260);
            this.auxilarityDataGrid.TabIndex = 1;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(796, 416);
            this.Controls.Add(this.tilesDataGrid);
            this.Controls.Add(this.auxilarityDataGrid);
            this.Name = "MainForm";
            this.Text = "JsdEditor";
            this.ResumeLayout(false);

        }

        public MainForm()
        {
            InitializeComponent();
            // One layer per height level, in a row under the grids.
            for (int z = 0; z < LAYERS; z++)
            {
                LayoutEditor2 layer = new LayoutEditor2();
                layer.Number = z;
                layer.DisplayName = Localizer.GetString("Level") + " " + (z + 1);
                // The layers sit side by side, 140 pixels apart, below the grids, which end at y
                // 272. For example, layer 2 is placed at x = 12 + 280 = 292.
                layer.Location = new System.Drawing.Point(12 + 140 * z, 284);
                layer.Name = "layoutEditor" + z;
                // ShapePresenter needs Data before a layer raises ShapeChanged.
                layer.Enabled = false;
                layoutEditors[z] = layer;
                Controls.Add(layer);
            }
            // Slot 0 holds the tile grid and slots 1 to 5 hold layers 0 to 4, which is why CopyTo
            // starts at offset 1.
            IView[] views = new IView[LAYERS + 1];
            views[0] = tilesDataGrid;
            layoutEditors.CopyTo(views, 1);
            shapePresenter = new ShapePresenter(views);
            // Subscribed last: the handler needs the layers and the presenter.
            ((BindingSource)tilesDataGrid.DataSource).CurrentChanged += new System.EventHandler(tilesDataGrid_CurrentChanged);
        }

        /// <summary>
        /// The layers show the shape of the tile grid's current record.
        /// </summary>
        private void tilesDataGrid_CurrentChanged(object sender, EventArgs e)
        {
            // This is null when the grid has no current row, for example after an empty list is
            // bound.
            JsdTileRecord record = tilesDataGrid.CurrentRecord;
            if (record != null)
            {
                // With no record, the presenter keeps its previous Data, and the layers are
                // disabled below instead.
                shapePresenter.Data = record;
            }
            foreach (LayoutEditor2 layer in layoutEditors)
            {
                layer.Enabled = record != null;
            }
        }
    }
}
