namespace SelfUpdatingPatcher
{
    partial class PatcherDialogBox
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
            this.btnProduction = new System.Windows.Forms.Button();
            this.btnBeta = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblWhichVersionToPush = new System.Windows.Forms.Label();
            this.listResults = new System.Windows.Forms.ListBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imgJewel = new System.Windows.Forms.PictureBox();
            this.btnViewTempFolder = new System.Windows.Forms.Button();
            this.btnViewRepositorySite = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.version1Tbox = new System.Windows.Forms.NumericUpDown();
            this.version2Tbox = new System.Windows.Forms.NumericUpDown();
            this.version3Tbox = new System.Windows.Forms.NumericUpDown();
            this.version4Tbox = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgJewel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.version1Tbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.version2Tbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.version3Tbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.version4Tbox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnProduction
            // 
            this.btnProduction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProduction.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.btnProduction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProduction.Location = new System.Drawing.Point(12, 136);
            this.btnProduction.Name = "btnProduction";
            this.btnProduction.Size = new System.Drawing.Size(192, 29);
            this.btnProduction.TabIndex = 0;
            this.btnProduction.Text = "&Production";
            this.btnProduction.UseVisualStyleBackColor = true;
            this.btnProduction.Click += new System.EventHandler(this.btnProduction_Click);
            // 
            // btnBeta
            // 
            this.btnBeta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBeta.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.btnBeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeta.Location = new System.Drawing.Point(241, 136);
            this.btnBeta.Name = "btnBeta";
            this.btnBeta.Size = new System.Drawing.Size(192, 29);
            this.btnBeta.TabIndex = 1;
            this.btnBeta.Text = "&Beta";
            this.btnBeta.UseVisualStyleBackColor = true;
            this.btnBeta.Click += new System.EventHandler(this.btnBeta_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(473, 462);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(192, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblWhichVersionToPush
            // 
            this.lblWhichVersionToPush.BackColor = System.Drawing.Color.Transparent;
            this.lblWhichVersionToPush.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhichVersionToPush.Location = new System.Drawing.Point(216, 78);
            this.lblWhichVersionToPush.Name = "lblWhichVersionToPush";
            this.lblWhichVersionToPush.Size = new System.Drawing.Size(242, 52);
            this.lblWhichVersionToPush.TabIndex = 4;
            this.lblWhichVersionToPush.Text = "Which version do you wish to push to the repository?";
            this.lblWhichVersionToPush.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listResults
            // 
            this.listResults.FormattingEnabled = true;
            this.listResults.HorizontalScrollbar = true;
            this.listResults.Location = new System.Drawing.Point(12, 192);
            this.listResults.Name = "listResults";
            this.listResults.Size = new System.Drawing.Size(653, 251);
            this.listResults.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTitle.Location = new System.Drawing.Point(141, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 46);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Self Updating Patcher";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgJewel
            // 
            this.imgJewel.BackColor = System.Drawing.Color.Transparent;
            this.imgJewel.Location = new System.Drawing.Point(14, 12);
            this.imgJewel.Name = "imgJewel";
            this.imgJewel.Size = new System.Drawing.Size(121, 118);
            this.imgJewel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgJewel.TabIndex = 7;
            this.imgJewel.TabStop = false;
            // 
            // btnViewTempFolder
            // 
            this.btnViewTempFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewTempFolder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewTempFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewTempFolder.Location = new System.Drawing.Point(12, 462);
            this.btnViewTempFolder.Name = "btnViewTempFolder";
            this.btnViewTempFolder.Size = new System.Drawing.Size(192, 29);
            this.btnViewTempFolder.TabIndex = 8;
            this.btnViewTempFolder.Text = "&View Temp Folder";
            this.btnViewTempFolder.UseVisualStyleBackColor = true;
            this.btnViewTempFolder.Click += new System.EventHandler(this.btnViewTempFolder_Click);
            // 
            // btnViewRepositorySite
            // 
            this.btnViewRepositorySite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewRepositorySite.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewRepositorySite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewRepositorySite.Location = new System.Drawing.Point(241, 462);
            this.btnViewRepositorySite.Name = "btnViewRepositorySite";
            this.btnViewRepositorySite.Size = new System.Drawing.Size(192, 29);
            this.btnViewRepositorySite.TabIndex = 9;
            this.btnViewRepositorySite.Text = "View &Repository Site";
            this.btnViewRepositorySite.UseVisualStyleBackColor = true;
            this.btnViewRepositorySite.Click += new System.EventHandler(this.btnViewRepositorySite_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Location = new System.Drawing.Point(136, 244);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(438, 154);
            this.webBrowser.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 21);
            this.label1.TabIndex = 11;
            this.label1.Text = "Project Version";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // version1Tbox
            // 
            this.version1Tbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.version1Tbox.Location = new System.Drawing.Point(241, 166);
            this.version1Tbox.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.version1Tbox.Name = "version1Tbox";
            this.version1Tbox.Size = new System.Drawing.Size(34, 26);
            this.version1Tbox.TabIndex = 12;
            // 
            // version2Tbox
            // 
            this.version2Tbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.version2Tbox.Location = new System.Drawing.Point(281, 166);
            this.version2Tbox.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.version2Tbox.Name = "version2Tbox";
            this.version2Tbox.Size = new System.Drawing.Size(34, 26);
            this.version2Tbox.TabIndex = 13;
            // 
            // version3Tbox
            // 
            this.version3Tbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.version3Tbox.Location = new System.Drawing.Point(321, 166);
            this.version3Tbox.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.version3Tbox.Name = "version3Tbox";
            this.version3Tbox.Size = new System.Drawing.Size(34, 26);
            this.version3Tbox.TabIndex = 14;
            // 
            // version4Tbox
            // 
            this.version4Tbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.version4Tbox.Location = new System.Drawing.Point(361, 166);
            this.version4Tbox.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.version4Tbox.Name = "version4Tbox";
            this.version4Tbox.Size = new System.Drawing.Size(34, 26);
            this.version4Tbox.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(473, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 66);
            this.label2.TabIndex = 16;
            this.label2.Text = "Changing the Project Version will rebuild all projects in this solution when you c" +
                "lick a deployment method.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PatcherDialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(677, 508);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.version4Tbox);
            this.Controls.Add(this.version3Tbox);
            this.Controls.Add(this.version2Tbox);
            this.Controls.Add(this.version1Tbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.btnViewRepositorySite);
            this.Controls.Add(this.btnViewTempFolder);
            this.Controls.Add(this.imgJewel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.listResults);
            this.Controls.Add(this.lblWhichVersionToPush);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBeta);
            this.Controls.Add(this.btnProduction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PatcherDialogBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Patcher Dialog Box";
            this.Load += new System.EventHandler(this.PatcherDialogBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PatcherDialogBox_Paint);
            this.Resize += new System.EventHandler(this.PatcherDialogBox_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.imgJewel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.version1Tbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.version2Tbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.version3Tbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.version4Tbox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnProduction;
        private System.Windows.Forms.Button btnBeta;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblWhichVersionToPush;
        private System.Windows.Forms.ListBox listResults;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox imgJewel;
        private System.Windows.Forms.Button btnViewTempFolder;
        private System.Windows.Forms.Button btnViewRepositorySite;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown version1Tbox;
        private System.Windows.Forms.NumericUpDown version2Tbox;
        private System.Windows.Forms.NumericUpDown version3Tbox;
        private System.Windows.Forms.NumericUpDown version4Tbox;
        private System.Windows.Forms.Label label2;
    }
}
