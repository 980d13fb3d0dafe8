/*
 * Shows a list of tile records in a grid of eight designer columns bound through a BindingSource
 * to the JsdTiles list. The ShapeString and Flags columns stay hidden throughout. As a view, the
 * grid takes a record through Data and repaints that record's row, so an edit made elsewhere shows
 * up here. Key presses and releases are recorded in Model.KeyState before the grid's own key
 * handling runs, and two mode methods show or hide four structure-only columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using JA2DataLoad;
using JA23D;
using LocalizerNameSpace;

namespace JsdEditor
{
    public class TilesDataGrid : DataGridView, IView
    {
        //======================================================
        #region Fields

        private BindingSource bindingSource;
        private RecordsList<JsdTileRecord> jsdTiles;

        private IContainer components;
        private DataGridViewTextBoxColumn colShapeString;
        private DataGridViewTextBoxColumn colXPosRelToBase;
        private DataGridViewTextBoxColumn colYPosRelToBase;
        private DataGridViewTextBoxColumn colPosRelToBase;
        private DataGridViewTextBoxColumn colHitLocation;
        private DataGridViewTextBoxColumn colFlags2;
        private DataGridViewCheckBoxColumn colOnRoof;
        private DataGridViewCheckBoxColumn colPassable;

        #endregion

        //======================================================
        #region Constructor, Destructor, Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.colShapeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXPosRelToBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYPosRelToBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosRelToBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHitLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlags2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnRoof = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPassable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // colShapeString
            // 
            this.colShapeString.DataPropertyName = "ShapeString";
            this.colShapeString.HeaderText = "Структура";
            this.colShapeString.Name = "colShapeString";
            this.colShapeString.ToolTipText = "Структура";
            this.colShapeString.Visible = false;
            this.colShapeString.Width = 300;
            // 
            // colXPosRelToBase
            // 
            this.colXPosRelToBase.DataPropertyName = "XPosRelToBase";
            this.colXPosRelToBase.HeaderText = "Смещение X";
            this.colXPosRelToBase.Name = "colXPosRelToBase";
            this.colXPosRelToBase.Width = 30;
            // 
            // colYPosRelToBase
            // 
            this.colYPosRelToBase.DataPropertyName = "YPosRelToBase";
            this.colYPosRelToBase.HeaderText = "Смещение Y";
            this.colYPosRelToBase.Name = "colYPosRelToBase";
            this.colYPosRelToBase.ToolTipText = "Смещение Y";
            this.colYPosRelToBase.Width = 30;
            // 
            // colPosRelToBase
            // 
            this.colPosRelToBase.DataPropertyName = "PosRelToBase";
            this.colPosRelToBase.HeaderText = "PosRelToBase";
            this.colPosRelToBase.Name = "colPosRelToBase";
            this.colPosRelToBase.ReadOnly = true;
            this.colPosRelToBase.ToolTipText = "\"single-axis\"";
            this.colPosRelToBase.Width = 30;
            // 
            // colHitLocation
            // 
            this.colHitLocation.DataPropertyName = "VehicleHitLocation";
            this.colHitLocation.HeaderText = "Место попадания";
            this.colHitLocation.Name = "colHitLocation";
            this.colHitLocation.ReadOnly = true;
            this.colHitLocation.ToolTipText = "ubVehicleHitLocation";
            this.colHitLocation.Visible = false;
            this.colHitLocation.Width = 30;
            // 
            // colFlags2
            // 
            this.colFlags2.DataPropertyName = "Flags";
            this.colFlags2.HeaderText = "Флаги";
            this.colFlags2.Name = "colFlags2";
            this.colFlags2.ToolTipText = "Флаги";
            this.colFlags2.Visible = false;
            this.colFlags2.Width = 20;
            // 
            // colOnRoof
            // 
            this.colOnRoof.DataPropertyName = "TileOnRoof";
            this.colOnRoof.HeaderText = "Уровень крыши";
            this.colOnRoof.Name = "colOnRoof";
            this.colOnRoof.Width = 30;
            // 
            // colPassable
            // 
            this.colPassable.DataPropertyName = "TilePassable";
            this.colPassable.HeaderText = "Проходимый";
            this.colPassable.Name = "colPassable";
            this.colPassable.Width = 30;
            // 
            // TilesDataGrid
            // 
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colShapeString,
            this.colXPosRelToBase,
            this.colYPosRelToBase,
            this.colPosRelToBase,
            this.colHitLocation,
            this.colFlags2,
            this.colOnRoof,
            this.colPassable});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        public TilesDataGrid(IContainer container) : this()
        {
            // Adds the fully built grid to the container so the grid is disposed along with it.
            container.Add(this);
        }

        /// <summary>
        /// The designer constructor: columns, localized texts and the binding, as with a container.
        /// </summary>
        public TilesDataGrid()
        {
            InitializeComponent();

            // Keeps the grid to its designer columns instead of adding one per record property
            // when the list is bound.
            AutoGenerateColumns      = false;
            #region Localize texts

            // The header and the tooltip get the same localized text; the offset columns append
            // the axis letter, giving the Offset text plus " X" or " Y".
            colFlags2.HeaderText = colFlags2.ToolTipText = Localizer.GetString("Flags");
            colOnRoof.HeaderText = colOnRoof.ToolTipText = Localizer.GetString("OnRoof");
            colPassable.HeaderText = colPassable.ToolTipText = Localizer.GetString("Passable");
            colPosRelToBase.HeaderText = colPosRelToBase.ToolTipText = Localizer.GetString("PosRelToBase");
            colXPosRelToBase.HeaderText = colXPosRelToBase.ToolTipText = Localizer.GetString("Offset")+" X";
            colYPosRelToBase.HeaderText = colYPosRelToBase.ToolTipText = Localizer.GetString("Offset")+" Y";
            
            #endregion
            #region DataSource

            // hooking up bindings
            bindingSource = new BindingSource();
            bindingSource.AllowNew = true;
            // The grid is bound to the source, so a new list only needs setJsdTiles to change the
            // source's DataSource.
            this.DataSource = bindingSource;
            JsdTiles = new RecordsList<JsdTileRecord>();
            #endregion
        }
        #endregion

        //======================================================
        #region Properties
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RecordsList<JsdTileRecord> JsdTiles
        {
            get 
            {
                // Creates an empty list on first read when none is set, so the getter never
                // returns null.
                if (jsdTiles == null)
                {
                    jsdTiles = new RecordsList<JsdTileRecord>();
                }
                return jsdTiles; 
            }
            set { setJsdTiles(value); }
        }

        private void setJsdTiles(RecordsList<JsdTileRecord> jsdTiles)
        {
            this.jsdTiles = jsdTiles;
            bindingSource.DataSource = jsdTiles;
        }

        [Browsable(false)]
        public JsdTileRecord CurrentRecord 
        {
            get 
            {
                // Null when the source has no current item, for example with an empty list.
                return bindingSource.Current as JsdTileRecord;
            }
        }

        /// <summary>
        /// Walks the rows and compares each bound item with the given record by reference. Returns
        /// null when no row matches or when walking the rows throws.
        /// </summary>
        public DataGridViewRow GetDataGridViewRow(JsdTileRecord baseRow)
        {
            DataGridViewRow ret = null;
            try
            {
                foreach(DataGridViewRow row in this.Rows)
                {
                    if (row.DataBoundItem == baseRow)
                    {
                        ret = row;
                        break;
                    }
                }
            }
            catch
            {
                ret = null;
            }
            return ret;
        }


        [Browsable(false)]
        public JsdTileRecord Data
        {
            set
            {
                // Repaints only the row bound to this record so it shows the record's current
                // values; a record with no row in the grid is ignored.
                DataGridViewRow row = this.GetDataGridViewRow(value);
                if (row != null)
                {
                    this.InvalidateRow(row.Index);
                }
            }
        }

        #endregion

        //======================================================
        #region Events

        public event EventHandler<CellCheckedEventArgs> ShapeChanged;

        #endregion

        //======================================================
        #region Methods


        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The pressed state is kept in Model.KeyState, indexed by key value. DataGridView's
            // own handling, DEL among it, runs in base.OnKeyDown.
            Model.KeyState[e.KeyValue] = true;
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Pairs with OnKeyDown: the key's entry returns to false on release.
            Model.KeyState[e.KeyValue] = false;
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Hides the hit location, roof level, passable and position columns.
        /// </summary>
        internal void AuxTilesModeSet()
        {
            this.colHitLocation.Visible = false;
            this.colOnRoof.Visible = false;
            this.colPassable.Visible = false;
            this.colPosRelToBase.Visible = false;
        }

        /// <summary>
        /// Shows those four columns again; ShapeString and Flags stay hidden in both modes.
        /// </summary>
        internal void StructTilesModeSet()
        {
            this.colHitLocation.Visible = true;
            this.colOnRoof.Visible = true;
            this.colPassable.Visible = true;
            this.colPosRelToBase.Visible = true;
        }
        #endregion
    }
}
