using System;
using System.Drawing;

namespace JA2DataLoad
{
    /// <summary>
    /// One aux-frame record of a structure.
    /// </summary>
    public class JsdAuxilarityRecord
    {
        private byte currentFrame;
        private Image image;
        private byte wallOrientation;
        private byte numberOfTiles;
        private byte flags;
        private ushort tileLocIndex;
        private byte numberOfFrames;

        public byte CurrentFrame
        {
            get { return currentFrame; }
            set { currentFrame = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        public byte WallOrientation
        {
            get { return wallOrientation; }
            set { wallOrientation = value; }
        }

        public byte NumberOfTiles
        {
            get { return numberOfTiles; }
            set { numberOfTiles = value; }
        }

        public byte Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        /// <summary>
        /// Flags as eight binary digits, high bit first. A text that is no binary byte throws.
        /// </summary>
        public string FlagsString
        {
            get { return Convert.ToString(flags, 2).PadLeft(8, '0'); }
            set { flags = Convert.ToByte(value, 2); }
        }

        public ushort TileLocIndex
        {
            get { return tileLocIndex; }
            set { tileLocIndex = value; }
        }

        public byte NumberOfFrames
        {
            get { return numberOfFrames; }
            set { numberOfFrames = value; }
        }
    }
}
