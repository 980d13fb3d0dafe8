using System;
using System.Drawing;

namespace JA2DataLoad
{
    /// <summary>
    /// One aux-frame record of a structure.
    /// </summary>
    public class JsdAuxilarityRecord
    {
        public byte CurrentFrame { get; set; }
        public Image Image { get; set; }
        public byte WallOrientation { get; set; }
        public byte NumberOfTiles { get; set; }
        public byte Flags { get; set; }

        /// <summary>
        /// Flags as eight binary digits, high bit first. A text that is no binary byte throws.
        /// </summary>
        public string FlagsString
        {
            get { return Convert.ToString(Flags, 2).PadLeft(8, '0'); }
            set { Flags = Convert.ToByte(value, 2); }
        }

        public ushort TileLocIndex { get; set; }
        public byte NumberOfFrames { get; set; }
    }
}
