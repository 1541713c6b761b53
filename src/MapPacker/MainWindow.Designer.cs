namespace MapPacker
{
    partial class MainWindow
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.MHelpLabel = new System.Windows.Forms.Label();
            this.MOfficialInfoLabel = new System.Windows.Forms.Label();
            this.MCreateArchiveButton = new System.Windows.Forms.Button();
            this.MModsBox = new System.Windows.Forms.ListBox();
            this.MSearchForSteam = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MHelpLabel
            // 
            this.MHelpLabel.AutoSize = true;
            this.MHelpLabel.Location = new System.Drawing.Point(77, 302);
            this.MHelpLabel.Name = "MHelpLabel";
            this.MHelpLabel.Size = new System.Drawing.Size(0, 13);
            this.MHelpLabel.TabIndex = 3;
            this.MHelpLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MOfficialInfoLabel
            // 
            this.MOfficialInfoLabel.AutoSize = true;
            this.MOfficialInfoLabel.Location = new System.Drawing.Point(31, 273);
            this.MOfficialInfoLabel.Name = "MOfficialInfoLabel";
            this.MOfficialInfoLabel.Size = new System.Drawing.Size(368, 26);
            this.MOfficialInfoLabel.TabIndex = 4;
            this.MOfficialInfoLabel.Text = "This tool is not supported by THQ or Relic. Created by Sample Author aka sampleauthor.\r\nUse " +
    "RelicNews.com forums to contact sampleauthor.";
            this.MOfficialInfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MCreateArchiveButton
            // 
            this.MCreateArchiveButton.Location = new System.Drawing.Point(316, 195);
            this.MCreateArchiveButton.Name = "MCreateArchiveButton";
            this.MCreateArchiveButton.Size = new System.Drawing.Size(97, 23);
            this.MCreateArchiveButton.TabIndex = 6;
            this.MCreateArchiveButton.Text = "Create Archives";
            this.MCreateArchiveButton.UseVisualStyleBackColor = true;
            this.MCreateArchiveButton.Click += new System.EventHandler(this.MCreateArchiveButton_Click);
            // 
            // MModsBox
            // 
            this.MModsBox.FormattingEnabled = true;
            this.MModsBox.Location = new System.Drawing.Point(12, 26);
            this.MModsBox.Name = "MModsBox";
            this.MModsBox.Size = new System.Drawing.Size(405, 160);
            this.MModsBox.Sorted = true;
            this.MModsBox.TabIndex = 8;
            // 
            // MSearchForSteam
            // 
            this.MSearchForSteam.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(144, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Select the Mod to pack...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(378, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Note: You still need to edit your .module file to load the newly created archive" +
    "s.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 228);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(359, 26);
            this.label3.TabIndex = 12;
            this.label3.Text = "This tool packs your mod\'s attrib and data files.It\'ll create two archives:\r\ndat" +
    "a.sga and attrib.sga, both can be found in <YourModFolder>\\archives\\.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "Help!";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(429, 306);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MModsBox);
            this.Controls.Add(this.MCreateArchiveButton);
            this.Controls.Add(this.MOfficialInfoLabel);
            this.Controls.Add(this.MHelpLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.ShowIcon = false;
            this.Text = "Dawn of War 2 Mod Packer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MHelpLabel;
        private System.Windows.Forms.Label MOfficialInfoLabel;
        private System.Windows.Forms.Button MCreateArchiveButton;
        private System.Windows.Forms.ListBox MModsBox;
        private System.Windows.Forms.OpenFileDialog MSearchForSteam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
    }
}
