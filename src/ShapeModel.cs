using JA2DataLoad;

namespace JsdEditor
{
    /// <summary>
    /// Changes the shape of one tile record.
    /// </summary>
    public class ShapeModel
    {
        private JsdTileRecord shapeData;

        public ShapeModel(JsdTileRecord shapeData)
        {
            this.shapeData = shapeData;
        }

        public JsdTileRecord ShapeData
        {
            get { return shapeData; }
        }

        /// <summary>
        /// Sets or clears bit cellValue of the profile byte [x, y]. x or y equal to 5 stands for
        /// all five cells of that row or column, and (5, 5) for the whole layer.
        /// </summary>
        public void SetShapeDataChange(int x, int y, int z, bool isChecked, int cellValue)
        {
            int size = JsdTileRecord.PROFILE_SIZE;
            int fromX = x == size ? 0 : x, toX = x == size ? size - 1 : x;
            int fromY = y == size ? 0 : y, toY = y == size ? size - 1 : y;
            for (int cellY = fromY; cellY <= toY; cellY++)
            {
                for (int cellX = fromX; cellX <= toX; cellX++)
                {
                    if (isChecked)
                    {
                        shapeData.Shape[cellX, cellY] |= (byte)cellValue;
                    }
                    else
                    {
                        shapeData.Shape[cellX, cellY] &= (byte)~cellValue;
                    }
                }
            }
        }
    }
}
