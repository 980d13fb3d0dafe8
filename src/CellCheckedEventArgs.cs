using System;

namespace JsdEditor
{
    /// <summary>
    /// A layer cell whose state changed. X or Y equal to 5 is the "All" column or row.
    /// </summary>
    public class CellCheckedEventArgs : EventArgs
    {
        public int X { get; set; }
        public int Y { get; set; }
        /// <summary>
        /// The height level of the layer.
        /// </summary>
        public int Z { get; set; }
        public bool Checked { get; set; }
        /// <summary>
        /// The height bit of layer Z, 1 &lt;&lt; Z.
        /// </summary>
        public int CellValue { get; set; }
    }
}
