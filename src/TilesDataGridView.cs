/*
 * Shows a list of JsdTileRecord objects in a grid through a BindingSource, using only the
 * designer's columns. Callers swap the list through JsdTiles, read the selected record from the
 * binding source's current item, and set Data to repaint the row of a record they changed. Key
 * presses and releases are also mirrored into the shared Model.KeyState table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using JA2DataLoad;
using JA23D;

namespace JsdEditor
{
    public partial class TilesDataGridView : DataGridView, IView
    {
        private BindingSource bindingSource;
        private List<JsdTileRecord> jsdTiles;

        public TilesDataGridView(IContainer container) : this()
        {
            container.Add(this);
        }

        public TilesDataGridView()
        {
            InitializeComponent();

            // Columns come only from the designer and are matched to record properties by
            // DataPropertyName; auto-generation would add a column for every public property.
            AutoGenerateColumns = false;
            bindingSource = new BindingSource();
            bindingSource.AllowNew = true;

            DataSource = bindingSource;
        }

        [Browsable(false)]    
        public List<JsdTileRecord> JsdTiles
        {
            get { return jsdTiles; }
            set { setJsdTiles(value); }
        }

        private void setJsdTiles(List<JsdTileRecord> jsdTiles)
        {
            this.jsdTiles = jsdTiles;
            // Assigning a new list rebinds the grid, so its rows are rebuilt from that list.
            bindingSource.DataSource = jsdTiles;
        }

        [Browsable(false)]
        public JsdTileRecord CurrentRecord
        {
            //это для того, чтобы жать в DataGridView DEL и чтоб было удаленно соответствующее базовому набору значение
            //this.CurrentRow.Index не в профиль, ибо при перемещении курсора в другую ячейку, свойство сбивается в -1

            get { return bindingSource.Current as JsdTileRecord; }
        }

        public DataGridViewRow GetDataGridViewRow(JsdTileRecord baseRow)
        {
            DataGridViewRow curRow = null;
            try
            {
                // Rows are matched by reference, so an equal but distinct record finds no row and
                // null is returned.
                foreach (DataGridViewRow row in this.Rows)
                    if (row.DataBoundItem == baseRow) { curRow = row; break; }
            }
            catch { curRow = null; }

            return curRow;
        }

        public JsdTileRecord Data
        {
            set
            {
                DataGridViewRow curRow = GetDataGridViewRow(value);
                // Only that row is repainted so changed values show; a record not in the grid is
                // ignored.
                if (curRow != null) this.InvalidateRow(curRow.Index);
            }
        }

        public event EventHandler<CellCheckedEventArgs> ShapeChanged;
        
        /// <summary>
        /// Key state is recorded, then the grid's own key handling, DEL among it, runs.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Model.KeyState[e.KeyValue] = true;
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Clears the flag set in OnKeyDown, so KeyState marks only keys still held down.
            Model.KeyState[e.KeyValue] = false;
            base.OnKeyUp(e);
        }
    }
}
