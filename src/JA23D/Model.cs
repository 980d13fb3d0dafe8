namespace JA23D
{
    public class Model
    {
        /// <summary>
        /// The pressed state of each key, by key value.
        /// </summary>
        public static bool[] KeyState = new bool[(int)System.Windows.Forms.Keys.KeyCode + 1];
    }
}
