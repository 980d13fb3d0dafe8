using System;
using System.Text;

namespace JA2DataLoad
{
    /// <summary>
    /// One structure tile record: its offset from the base tile, its flags and its 5×5 shape
    /// profile.
    /// </summary>
    public class JsdTileRecord
    {
        public const int PROFILE_SIZE = 5;
        /// <summary>
        /// Tiles in one map row, the step of PosRelToBase along Y.
        /// </summary>
        public const int WORLD_COLS = 160;

        private const byte ON_ROOF = 0x01;
        private const byte PASSABLE = 0x02;

        /// <summary>
        /// The profile, indexed [x, y]; bit z (1 &lt;&lt; z) of a byte is height level z.
        /// </summary>
        public byte[,] Shape { get; } = new byte[PROFILE_SIZE, PROFILE_SIZE];

        /// <summary>
        /// Each row of five profile bytes in hex, rows separated by a space.
        /// </summary>
        public string ShapeString
        {
            get
            {
                StringBuilder text = new StringBuilder();
                for (int y = 0; y < PROFILE_SIZE; y++)
                {
                    if (y > 0)
                    {
                        text.Append(' ');
                    }
                    for (int x = 0; x < PROFILE_SIZE; x++)
                    {
                        text.Append(Shape[x, y].ToString("X2"));
                    }
                }
                return text.ToString();
            }
        }

        public sbyte XPosRelToBase { get; set; }
        public sbyte YPosRelToBase { get; set; }

        /// <summary>
        /// The offset on one axis.
        /// </summary>
        public int PosRelToBase
        {
            get { return YPosRelToBase * WORLD_COLS + XPosRelToBase; }
        }

        public byte VehicleHitLocation { get; set; }
        public byte Flags { get; set; }

        public bool TileOnRoof
        {
            get { return GetFlag(ON_ROOF); }
            set { SetFlag(ON_ROOF, value); }
        }

        public bool TilePassable
        {
            get { return GetFlag(PASSABLE); }
            set { SetFlag(PASSABLE, value); }
        }

        private bool GetFlag(byte flag)
        {
            return (Flags & flag) != 0;
        }

        private void SetFlag(byte flag, bool value)
        {
            if (value)
            {
                Flags |= flag;
            }
            else
            {
                Flags &= (byte)~flag;
            }
        }
    }
}
