/*
 * Standalone entry point that shows Form1 without the plugin host, plus the EPultstatus enum.
 */
using System;
using System.Windows.Forms;

namespace Pultdemo
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

    public enum EPultstatus
    {
        Nothing = 0,
        PultSollWasSenden = 4
    }

}
