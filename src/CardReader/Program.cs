using System;
using System.Windows.Forms;

namespace CardReader
{
    static class Program
    {
        /// <summary>
        /// Starts the card reader demo, the form CSharpDemo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CSharpDemo.CSharpDemo());
        }
    }
}
