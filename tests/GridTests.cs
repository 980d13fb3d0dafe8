/*
 * Runs xunit tests for the tile and aux-frame grids. Each test shows a grid on a form, binds a
 * RecordsList and checks header texts, edits written back to the records, CurrentRecord tracking,
 * column sets and Delete-key handling. The tests run one at a time because they share static state
 * such as Model.KeyState and set the thread's UI culture.
 */
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JA23D;
using JA2DataLoad;
using JsdEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JsdEditor.Tests
{
    public class GridTests
    {
        /// <summary>
        /// A DataGridView only fills its rows once it has a binding context, so the grid is put on
        /// a shown form first.
        /// </summary>
        private static T Bound<T>(T grid) where T : DataGridView
        {
            Form form = new Form();
            form.Controls.Add(grid);
            form.Show();
            return grid;
        }

        [Fact]
        public void TileGridShowsRecordsWithLocalizedHeadersAndEditsRoofInPlace()
        {
            // The invariant culture makes the headers come from the neutral string table, giving
            // "On roof" and "Offset X".
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            TilesDataGrid grid = Bound(new TilesDataGrid(new Container()));
            RecordsList<JsdTileRecord> tiles = new RecordsList<JsdTileRecord>();
            // 0x02 is the passable bit, so this record starts passable and not on the roof.
            tiles.Add(new JsdTileRecord { Flags = 0x02 });
            tiles.Add(new JsdTileRecord());
            grid.JsdTiles = tiles;

            // The minus one drops the grid's placeholder row for new entries.
            Assert.Equal(2, grid.Rows.Count - 1);
            Assert.Equal("On roof", grid.Columns["colOnRoof"].HeaderText);
            Assert.Equal("Offset X", grid.Columns["colXPosRelToBase"].HeaderText);

            grid.Rows[0].Cells["colOnRoof"].Value = true;
            // Checking the roof cell sets bit 0x01 and leaves the passable bit alone: 0x02 | 0x01
            // = 0x03.
            Assert.Equal(0x03, tiles[0].Flags);
            // Moving the current cell moves the binding position, and CurrentRecord follows it.
            grid.CurrentCell = grid.Rows[1].Cells["colXPosRelToBase"];
            Assert.Same(tiles[1], grid.CurrentRecord);
        }

        [Fact]
        public void AuxilarityGridShowsRecordsAndEditsFlagsAsBinary()
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            AuxilarityDataGrid grid = Bound(new AuxilarityDataGrid(new Container()));
            RecordsList<JsdAuxilarityRecord> records = new RecordsList<JsdAuxilarityRecord>();
            records.Add(new JsdAuxilarityRecord { Flags = 0x05 });
            records.Add(new JsdAuxilarityRecord());
            grid.AuxilarityRecords = records;

            Assert.Equal(2, grid.Rows.Count - 1);
            Assert.Equal("Current frame", grid.Columns["colCurrentFrame"].HeaderText);
            // FlagsString pads the binary text to eight digits, so 0x05 is shown as "00000101".
            Assert.Equal("00000101", grid.Rows[0].Cells["colFlags"].FormattedValue);
            // The cell writes through FlagsString: "10000001" parsed in base 2 is 0x81.
            grid.Rows[1].Cells["colFlags"].Value = "10000001";
            Assert.Equal(0x81, records[1].Flags);
            // The digit 2 is not valid in base 2, so Convert.ToByte throws before Flags is
            // assigned, and the next assert sees 0x81 unchanged.
            Assert.ThrowsAny<System.FormatException>(() => records[1].FlagsString = "00000002");
            Assert.Equal(0x81, records[1].Flags);
        }

        [Fact]
        public void GridsBuiltWithoutContainerBindTheirListsToDesignerColumnsOnly()
        {
            // This is the constructor without a container. The expected counts of 8 and 7 pin the
            // fixed column sets, so any extra bound column fails these asserts.
            TilesDataGrid tileGrid = Bound(new TilesDataGrid());
            RecordsList<JsdTileRecord> tiles = new RecordsList<JsdTileRecord>();
            tiles.Add(new JsdTileRecord());
            tileGrid.JsdTiles = tiles;
            Assert.Same(tiles[0], tileGrid.CurrentRecord);
            Assert.Equal(8, tileGrid.Columns.Count);

            // The older grid accepts a plain List rather than a RecordsList.
            TilesDataGridView oldTileGrid = Bound(new TilesDataGridView());
            oldTileGrid.JsdTiles = new System.Collections.Generic.List<JsdTileRecord> { new JsdTileRecord() };
            Assert.Same(oldTileGrid.JsdTiles[0], oldTileGrid.CurrentRecord);
            Assert.Equal(8, oldTileGrid.Columns.Count);

            AuxilarityDataGrid auxGrid = Bound(new AuxilarityDataGrid());
            RecordsList<JsdAuxilarityRecord> records = new RecordsList<JsdAuxilarityRecord>();
            records.Add(new JsdAuxilarityRecord());
            auxGrid.AuxilarityRecords = records;
            Assert.Same(records[0], auxGrid.CurrentRecord);
            Assert.Equal(7, auxGrid.Columns.Count);
        }

        [Fact]
        public void TileGridRecordsKeyStateAndDeletesSelectedRowWithDel()
        {
            TilesDataGrid grid = Bound(new TilesDataGrid(new Container()));
            RecordsList<JsdTileRecord> tiles = new RecordsList<JsdTileRecord>();
            tiles.Add(new JsdTileRecord());
            tiles.Add(new JsdTileRecord());
            grid.JsdTiles = tiles;
            grid.Rows[1].Selected = true;
            // OnKeyDown and OnKeyUp are protected, so they are reached through reflection.
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);

            onKeyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.True(Model.KeyState[(int)Keys.Delete]);
            // Delete removed the selected second row from the bound list, leaving one record.
            Assert.Single(tiles);
            onKeyUp.Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            // Model.KeyState is static, and it is set on key down and cleared again on key up.
            Assert.False(Model.KeyState[(int)Keys.Delete]);
        }
    }
}
