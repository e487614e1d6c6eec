namespace DXFConverter
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUlaznaDatoteka = new System.Windows.Forms.Label();
            this.textBoxUlaznaDatoteka = new System.Windows.Forms.TextBox();
            this.buttonUlaznaDatoteka = new System.Windows.Forms.Button();
            this.labelIzlaznaDatoteka = new System.Windows.Forms.Label();
            this.textBoxIzlaznaDatoteka = new System.Windows.Forms.TextBox();
            this.buttonIzlaznaDatoteka = new System.Windows.Forms.Button();
            this.checkBox2D = new System.Windows.Forms.CheckBox();
            this.labelMjerilo = new System.Windows.Forms.Label();
            this.numericUpDownMjerilo = new System.Windows.Forms.NumericUpDown();
            this.labelDecimale = new System.Windows.Forms.Label();
            this.numericUpDownDecimale = new System.Windows.Forms.NumericUpDown();
            this.buttonKonvertuj = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMjerilo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimale)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUlaznaDatoteka
            // 
            this.labelUlaznaDatoteka.AutoSize = true;
            this.labelUlaznaDatoteka.Location = new System.Drawing.Point(12, 15);
            this.labelUlaznaDatoteka.Name = "labelUlaznaDatoteka";
            this.labelUlaznaDatoteka.Size = new System.Drawing.Size(87, 13);
            this.labelUlaznaDatoteka.TabIndex = 0;
            this.labelUlaznaDatoteka.Text = "Ulazna datoteka:";
            // 
            // textBoxUlaznaDatoteka
            // 
            this.textBoxUlaznaDatoteka.Location = new System.Drawing.Point(130, 12);
            this.textBoxUlaznaDatoteka.Name = "textBoxUlaznaDatoteka";
            this.textBoxUlaznaDatoteka.Size = new System.Drawing.Size(260, 20);
            this.textBoxUlaznaDatoteka.TabIndex = 1;
            // 
            // buttonUlaznaDatoteka
            // 
            this.buttonUlaznaDatoteka.Location = new System.Drawing.Point(396, 10);
            this.buttonUlaznaDatoteka.Name = "buttonUlaznaDatoteka";
            this.buttonUlaznaDatoteka.Size = new System.Drawing.Size(30, 23);
            this.buttonUlaznaDatoteka.TabIndex = 2;
            this.buttonUlaznaDatoteka.Text = "...";
            this.buttonUlaznaDatoteka.UseVisualStyleBackColor = true;
            this.buttonUlaznaDatoteka.Click += new System.EventHandler(this.buttonUlaznaDatoteka_Click);
            // 
            // labelIzlaznaDatoteka
            // 
            this.labelIzlaznaDatoteka.AutoSize = true;
            this.labelIzlaznaDatoteka.Location = new System.Drawing.Point(12, 44);
            this.labelIzlaznaDatoteka.Name = "labelIzlaznaDatoteka";
            this.labelIzlaznaDatoteka.Size = new System.Drawing.Size(88, 13);
            this.labelIzlaznaDatoteka.TabIndex = 3;
            this.labelIzlaznaDatoteka.Text = "Izlazna datoteka:";
            // 
            // textBoxIzlaznaDatoteka
            // 
            this.textBoxIzlaznaDatoteka.Location = new System.Drawing.Point(130, 41);
            this.textBoxIzlaznaDatoteka.Name = "textBoxIzlaznaDatoteka";
            this.textBoxIzlaznaDatoteka.Size = new System.Drawing.Size(260, 20);
            this.textBoxIzlaznaDatoteka.TabIndex = 4;
            // 
            // buttonIzlaznaDatoteka
            // 
            this.buttonIzlaznaDatoteka.Location = new System.Drawing.Point(396, 39);
            this.buttonIzlaznaDatoteka.Name = "buttonIzlaznaDatoteka";
            this.buttonIzlaznaDatoteka.Size = new System.Drawing.Size(30, 23);
            this.buttonIzlaznaDatoteka.TabIndex = 5;
            this.buttonIzlaznaDatoteka.Text = "...";
            this.buttonIzlaznaDatoteka.UseVisualStyleBackColor = true;
            this.buttonIzlaznaDatoteka.Click += new System.EventHandler(this.buttonIzlaznaDatoteka_Click);
            // 
            // checkBox2D
            // 
            this.checkBox2D.AutoSize = true;
            this.checkBox2D.Location = new System.Drawing.Point(15, 72);
            this.checkBox2D.Name = "checkBox2D";
            this.checkBox2D.Size = new System.Drawing.Size(40, 17);
            this.checkBox2D.TabIndex = 6;
            this.checkBox2D.Text = "2D";
            this.checkBox2D.UseVisualStyleBackColor = true;
            // 
            // labelMjerilo
            // 
            this.labelMjerilo.AutoSize = true;
            this.labelMjerilo.Location = new System.Drawing.Point(12, 101);
            this.labelMjerilo.Name = "labelMjerilo";
            this.labelMjerilo.Size = new System.Drawing.Size(88, 13);
            this.labelMjerilo.TabIndex = 7;
            this.labelMjerilo.Text = "Mjerilo crteža 1:";
            // 
            // numericUpDownMjerilo
            // 
            this.numericUpDownMjerilo.Location = new System.Drawing.Point(130, 99);
            this.numericUpDownMjerilo.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownMjerilo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMjerilo.Name = "numericUpDownMjerilo";
            this.numericUpDownMjerilo.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMjerilo.TabIndex = 8;
            this.numericUpDownMjerilo.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // labelDecimale
            // 
            this.labelDecimale.AutoSize = true;
            this.labelDecimale.Location = new System.Drawing.Point(12, 127);
            this.labelDecimale.Name = "labelDecimale";
            this.labelDecimale.Size = new System.Drawing.Size(112, 13);
            this.labelDecimale.TabIndex = 9;
            this.labelDecimale.Text = "Broj decimala visine:";
            // 
            // numericUpDownDecimale
            // 
            this.numericUpDownDecimale.Location = new System.Drawing.Point(130, 125);
            this.numericUpDownDecimale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDecimale.Name = "numericUpDownDecimale";
            this.numericUpDownDecimale.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDecimale.TabIndex = 10;
            this.numericUpDownDecimale.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // buttonKonvertuj
            // 
            this.buttonKonvertuj.Location = new System.Drawing.Point(15, 158);
            this.buttonKonvertuj.Name = "buttonKonvertuj";
            this.buttonKonvertuj.Size = new System.Drawing.Size(100, 23);
            this.buttonKonvertuj.TabIndex = 11;
            this.buttonKonvertuj.Text = "Konvertuj";
            this.buttonKonvertuj.UseVisualStyleBackColor = true;
            this.buttonKonvertuj.Click += new System.EventHandler(this.buttonKonvertuj_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(130, 158);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(296, 23);
            this.progressBar.TabIndex = 12;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Tekstualne datoteke (*.txt)|*.txt|Sve datoteke (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "dxf";
            this.saveFileDialog.Filter = "DXF datoteke (*.dxf)|*.dxf";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 193);
            this.Controls.Add(this.labelUlaznaDatoteka);
            this.Controls.Add(this.textBoxUlaznaDatoteka);
            this.Controls.Add(this.buttonUlaznaDatoteka);
            this.Controls.Add(this.labelIzlaznaDatoteka);
            this.Controls.Add(this.textBoxIzlaznaDatoteka);
            this.Controls.Add(this.buttonIzlaznaDatoteka);
            this.Controls.Add(this.checkBox2D);
            this.Controls.Add(this.labelMjerilo);
            this.Controls.Add(this.numericUpDownMjerilo);
            this.Controls.Add(this.labelDecimale);
            this.Controls.Add(this.numericUpDownDecimale);
            this.Controls.Add(this.buttonKonvertuj);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "DXFConverter";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMjerilo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUlaznaDatoteka;
        private System.Windows.Forms.TextBox textBoxUlaznaDatoteka;
        private System.Windows.Forms.Button buttonUlaznaDatoteka;
        private System.Windows.Forms.Label labelIzlaznaDatoteka;
        private System.Windows.Forms.TextBox textBoxIzlaznaDatoteka;
        private System.Windows.Forms.Button buttonIzlaznaDatoteka;
        private System.Windows.Forms.CheckBox checkBox2D;
        private System.Windows.Forms.Label labelMjerilo;
        private System.Windows.Forms.NumericUpDown numericUpDownMjerilo;
        private System.Windows.Forms.Label labelDecimale;
        private System.Windows.Forms.NumericUpDown numericUpDownDecimale;
        private System.Windows.Forms.Button buttonKonvertuj;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
