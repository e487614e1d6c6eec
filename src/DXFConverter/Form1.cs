/*
 * Form that converts a chosen text file of points into a DXF file with Converter.ConvertToDXF,
 * taking the 2D flag, numericUpDownMjerilo and numericUpDownDecimale values from its controls. It
 * passes itself as IConverterDelegate, so each reported line number moves the progress bar and
 * each line error is put to the user in a Yes/No box. A ConvertException ends in a warning box,
 * while I/O, argument and access errors show the exception's own message in an error box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DXFConverter
{
    public partial class Form1 : Form, IConverterDelegate
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void buttonUlaznaDatoteka_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                textBoxUlaznaDatoteka.Text = openFileDialog.FileName;
        }

        private void buttonIzlaznaDatoteka_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                textBoxIzlaznaDatoteka.Text = saveFileDialog.FileName;
        }

        private void buttonKonvertuj_Click(object sender, EventArgs e)
        {
            try
            {
                progressBar.Value = 0;
                // The maximum is the input's line count, read in a full pass before conversion
                // starts, so the line numbers the converter reports stay within the bar's range.
                progressBar.Maximum = File.ReadAllLines(textBoxUlaznaDatoteka.Text).Length;

                // Nova instanca za svaku konverziju, jer Converter pamti separator i broj linija
                using (StreamReader inputFile = new StreamReader(textBoxUlaznaDatoteka.Text))
                using (StreamWriter outputFile = new StreamWriter(textBoxIzlaznaDatoteka.Text))
                {
                    new Converter().ConvertToDXF(inputFile, outputFile, checkBox2D.Checked, (double)numericUpDownMjerilo.Value, (int)numericUpDownDecimale.Value, this);
                }
                MessageBox.Show("Konverzija je završena.", "DXFConverter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ConvertException)
            {
                MessageBox.Show("Konverzija je prekinuta.", "DXFConverter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ReportProgress(int lineNumber)
        {
            progressBar.Value = lineNumber;
        }

        // Odgovor Ne prekida konverziju
        public bool ShouldStopForError(string errorMessage)
        {
            // True makes the converter throw ConvertException, which buttonKonvertuj_Click catches
            // with a warning box.
            return MessageBox.Show(errorMessage, "Greška", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No;
        }
    }
}
