namespace midetec.View
{
    partial class NovaStrana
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
            this.velikostComboBox = new System.Windows.Forms.ComboBox();
            this.velikostLabel = new System.Windows.Forms.Label();
            this.rozliseniLabel = new System.Windows.Forms.Label();
            this.rozliseniComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.druhComboBox = new System.Windows.Forms.ComboBox();
            this.druhLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // velikostComboBox
            // 
            this.velikostComboBox.FormattingEnabled = true;
            this.velikostComboBox.Items.AddRange(new object[] {
            "A4",
            "A5",
            "A6",
            "A3",
            "B5",
            "B4",
            "B3",
            "C6",
            "C5"});
            this.velikostComboBox.Location = new System.Drawing.Point(78, 6);
            this.velikostComboBox.Name = "velikostComboBox";
            this.velikostComboBox.Size = new System.Drawing.Size(175, 21);
            this.velikostComboBox.TabIndex = 0;
            // 
            // velikostLabel
            // 
            this.velikostLabel.AutoSize = true;
            this.velikostLabel.Location = new System.Drawing.Point(12, 9);
            this.velikostLabel.Name = "velikostLabel";
            this.velikostLabel.Size = new System.Drawing.Size(50, 13);
            this.velikostLabel.TabIndex = 1;
            this.velikostLabel.Text = "Velikost: ";
            // 
            // rozliseniLabel
            // 
            this.rozliseniLabel.AutoSize = true;
            this.rozliseniLabel.Location = new System.Drawing.Point(12, 41);
            this.rozliseniLabel.Name = "rozliseniLabel";
            this.rozliseniLabel.Size = new System.Drawing.Size(54, 13);
            this.rozliseniLabel.TabIndex = 4;
            this.rozliseniLabel.Text = "Rozlišení:";
            // 
            // rozliseniComboBox
            // 
            this.rozliseniComboBox.FormattingEnabled = true;
            this.rozliseniComboBox.Items.AddRange(new object[] {
            "96 DPI (Web)",
            "150 DPI (Standartní tisk)",
            "300 DPI (Tisk ve vysoké kvalitě)"});
            this.rozliseniComboBox.Location = new System.Drawing.Point(78, 38);
            this.rozliseniComboBox.Name = "rozliseniComboBox";
            this.rozliseniComboBox.Size = new System.Drawing.Size(175, 21);
            this.rozliseniComboBox.TabIndex = 5;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(78, 92);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(178, 92);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 7;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // druhComboBox
            // 
            this.druhComboBox.FormattingEnabled = true;
            this.druhComboBox.Location = new System.Drawing.Point(78, 65);
            this.druhComboBox.Name = "druhComboBox";
            this.druhComboBox.Size = new System.Drawing.Size(175, 21);
            this.druhComboBox.TabIndex = 8;
            // 
            // druhLabel
            // 
            this.druhLabel.AutoSize = true;
            this.druhLabel.Location = new System.Drawing.Point(12, 72);
            this.druhLabel.Name = "druhLabel";
            this.druhLabel.Size = new System.Drawing.Size(28, 13);
            this.druhLabel.TabIndex = 9;
            this.druhLabel.Text = "Typ:";
            // 
            // NovaStrana
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(265, 124);
            this.Controls.Add(this.druhLabel);
            this.Controls.Add(this.druhComboBox);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.rozliseniComboBox);
            this.Controls.Add(this.rozliseniLabel);
            this.Controls.Add(this.velikostLabel);
            this.Controls.Add(this.velikostComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NovaStrana";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NovaSablona";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NovaStrana_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NovaStrana_FormClosed);
            this.Load += new System.EventHandler(this.NovaStrana_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox velikostComboBox;
        private System.Windows.Forms.Label velikostLabel;
        private System.Windows.Forms.Label rozliseniLabel;
        private System.Windows.Forms.ComboBox rozliseniComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.ComboBox druhComboBox;
        private System.Windows.Forms.Label druhLabel;
    }
}
