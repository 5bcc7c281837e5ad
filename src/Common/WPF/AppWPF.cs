using System;
using Bime;

namespace Common.WPF
{
    /// <summary>
    /// The main application: the loader calls Start by reflection; Main starts it by itself.
    /// </summary>
    public static class AppWPF
    {
        [STAThread]
        public static void Main()
        {
            Start();
        }

        /// <summary>
        /// Shows the program's one screen and returns when it closes.
        /// </summary>
        public static void Start()
        {
            using (AddHeyat addHeyat = new AddHeyat())
            {
                addHeyat.ShowDialog();
            }
        }
    }
}
