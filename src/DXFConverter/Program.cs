/*
 * Starts the Windows Forms application on an STA thread with visual styles and runs Form1 until it
 * closes. Also defines ConvertException, which Converter throws when the delegate chooses to
 * abort.
 */
using System;
using System.Windows.Forms;

namespace DXFConverter
{
    static class Program
    {
        /// <summary>
        /// Glavna ulazna tačka programa.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

    }

    class ConvertException : Exception
    {
        public ConvertException(string errorMessage, Exception innerException) : base(errorMessage, innerException)
        {

        }
    }

}
