/*
 * Tests shape editing at two levels. ShapeModel is checked by tracing its bit edits through
 * ShapeString. The main window is checked by showing that layer 2 stays disabled until a tile is
 * current, and that its check boxes then show and change only that tile's profile.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JA2DataLoad;
using JsdEditor;
using Xunit;

namespace JsdEditor.Tests
{
    public class ShapeTests
    {
        [Fact]
        public void ShapeModelSetsAndClearsOneCellARowAndTheWholeLayer()
        {
            JsdTileRecord tile = new JsdTileRecord();
            ShapeModel model = new ShapeModel(tile);

            model.SetShapeDataChange(1, 2, 0, true, 0x01);
            Assert.Equal(0x01, tile.Shape[1, 2]);
            // An x of 5 covers row 3: all five bytes of the fourth ShapeString group get 0x04, and
            // [1,2] still holds 01.
            model.SetShapeDataChange(5, 3, 2, true, 0x04);
            Assert.Equal("0000000000 0000000000 0001000000 0404040404 0000000000", tile.ShapeString);
            // A y of 5 covers column 2: the third byte of every group becomes 04, and [2,3]
            // already held it.
            model.SetShapeDataChange(2, 5, 2, true, 0x04);
            Assert.Equal("0000040000 0000040000 0001040000 0404040404 0000040000", tile.ShapeString);
            model.SetShapeDataChange(3, 3, 2, false, 0x04);
            Assert.Equal(0x00, tile.Shape[3, 3]);
            // The whole-layer set ORs in 0x01: each 04 becomes 05, each 00 becomes 01, and the
            // cleared [3,3] reads 01.
            model.SetShapeDataChange(5, 5, 0, true, 0x01);
            Assert.Equal("0101050101 0101050101 0101050101 0505050105 0101050101", tile.ShapeString);
            // Clearing bit 0x04 everywhere leaves only the bit 0x01 set by the previous step.
            model.SetShapeDataChange(5, 5, 2, false, 0x04);
            Assert.Equal("0101010101 0101010101 0101010101 0101010101 0101010101", tile.ShapeString);
        }

        /// <summary>
        /// The layer's cell [x, y]: cells are drawn mirrored, x = 0 rightmost, the All column at 100.
        /// </summary>
        private static CheckBox Cell(LayoutEditor2 layer, int x, int y)
        {
            // For example, x = 4 gives left = LABEL_SIZE, the leftmost cell, and y = 0 sits two
            // cell heights down.
            int left = x == 5 ? 100 : LayoutEditor2.CELL_SIZE * (4 - x) + LayoutEditor2.LABEL_SIZE;
            Point location = new Point(left, LayoutEditor2.CELL_SIZE * (y + 2));
            // Single throws if no check box, or more than one, sits at that point.
            return layer.Controls.OfType<CheckBox>().Single(cell => cell.Location == location);
        }

        [Fact]
        public void MainWindowLayersEditTheCurrentTilesShape()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                TilesDataGrid grid = form.Controls.OfType<TilesDataGrid>().Single();
                // Layer 2 edits bit 0x04.
                LayoutEditor2 layer = form.Controls.OfType<LayoutEditor2>().Single(l => l.Number == 2);
                Assert.False(layer.Enabled);
                RecordsList<JsdTileRecord> tiles = new RecordsList<JsdTileRecord>();
                tiles.Add(new JsdTileRecord());
                tiles.Add(new JsdTileRecord());
                // The preset bit lets the test check that loading a record ticks the matching box.
                tiles[1].Shape[0, 0] = 0x04;
                grid.JsdTiles = tiles;
                // Moving to row 1 raises CurrentChanged, which hands that record to the presenter
                // and enables the layers.
                grid.CurrentCell = grid.Rows[1].Cells["colXPosRelToBase"];
                Assert.True(layer.Enabled);
                Assert.True(Cell(layer, 0, 0).Checked);

                Cell(layer, 4, 0).Checked = true;
                Assert.Equal(0x04, tiles[1].Shape[4, 0]);
                // Cell (1, 5) is the All box of column 1, and checking it sets bit 0x04 in every
                // byte of that column.
                Cell(layer, 1, 5).Checked = true;
                Assert.True(Enumerable.Range(0, 5).All(y => tiles[1].Shape[1, y] == 0x04));
                Cell(layer, 1, 3).Checked = false;
                // Row 0 now holds [0,0], [1,0] and [4,0], and row 3 is empty since [1,3] was
                // cleared.
                Assert.Equal("0404000004 0004000000 0004000000 0000000000 0004000000", tiles[1].ShapeString);
                // Once one cell of the column is cleared, its All box reads unchecked.
                Assert.False(Cell(layer, 1, 5).Checked);
                // The first record is never current, so its profile stays zero.
                Assert.Equal(0, tiles[0].Shape[4, 0]);
            }
        }
    }
}
