namespace midetec.View
{
    partial class KontaktForm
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
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.nazevLabel = new System.Windows.Forms.Label();
            this.nazevFirmyTextBox = new System.Windows.Forms.TextBox();
            this.jmenoKlienttextBox = new System.Windows.Forms.TextBox();
            this.jmenoLabel = new System.Windows.Forms.Label();
            this.PrijmeniLabel = new System.Windows.Forms.Label();
            this.prijmeniKlientTextBox = new System.Windows.Forms.TextBox();
            this.ulozButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.druhTiskovinCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.druhTiskovinLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(40, 99);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(37, 13);
            this.emailLabel.TabIndex = 0;
            this.emailLabel.Text = "e-mail:";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(93, 96);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(132, 20);
            this.emailTextBox.TabIndex = 1;
            // 
            // nazevLabel
            // 
            this.nazevLabel.AutoSize = true;
            this.nazevLabel.Location = new System.Drawing.Point(12, 9);
            this.nazevLabel.Name = "nazevLabel";
            this.nazevLabel.Size = new System.Drawing.Size(65, 13);
            this.nazevLabel.TabIndex = 2;
            this.nazevLabel.Text = "Název firmy:";
            // 
            // nazevFirmyTextBox
            // 
            this.nazevFirmyTextBox.Location = new System.Drawing.Point(93, 9);
            this.nazevFirmyTextBox.Name = "nazevFirmyTextBox";
            this.nazevFirmyTextBox.Size = new System.Drawing.Size(132, 20);
            this.nazevFirmyTextBox.TabIndex = 5;
            // 
            // jmenoKlienttextBox
            // 
            this.jmenoKlienttextBox.Location = new System.Drawing.Point(93, 35);
            this.jmenoKlienttextBox.Name = "jmenoKlienttextBox";
            this.jmenoKlienttextBox.Size = new System.Drawing.Size(132, 20);
            this.jmenoKlienttextBox.TabIndex = 6;
            // 
            // jmenoLabel
            // 
            this.jmenoLabel.AutoSize = true;
            this.jmenoLabel.Location = new System.Drawing.Point(36, 35);
            this.jmenoLabel.Name = "jmenoLabel";
            this.jmenoLabel.Size = new System.Drawing.Size(41, 13);
            this.jmenoLabel.TabIndex = 7;
            this.jmenoLabel.Text = "Jméno:";
            // 
            // PrijmeniLabel
            // 
            this.PrijmeniLabel.AutoSize = true;
            this.PrijmeniLabel.Location = new System.Drawing.Point(28, 58);
            this.PrijmeniLabel.Name = "PrijmeniLabel";
            this.PrijmeniLabel.Size = new System.Drawing.Size(49, 13);
            this.PrijmeniLabel.TabIndex = 8;
            this.PrijmeniLabel.Text = "Přijmení:";
            // 
            // prijmeniKlientTextBox
            // 
            this.prijmeniKlientTextBox.Location = new System.Drawing.Point(93, 58);
            this.prijmeniKlientTextBox.Name = "prijmeniKlientTextBox";
            this.prijmeniKlientTextBox.Size = new System.Drawing.Size(132, 20);
            this.prijmeniKlientTextBox.TabIndex = 9;
            // 
            // ulozButton
            // 
            this.ulozButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ulozButton.Location = new System.Drawing.Point(65, 242);
            this.ulozButton.Name = "ulozButton";
            this.ulozButton.Size = new System.Drawing.Size(75, 23);
            this.ulozButton.TabIndex = 10;
            this.ulozButton.Text = "Ulož";
            this.ulozButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.stornoButton.Location = new System.Drawing.Point(146, 242);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 11;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // druhTiskovinCheckedListBox
            // 
            this.druhTiskovinCheckedListBox.FormattingEnabled = true;
            this.druhTiskovinCheckedListBox.Location = new System.Drawing.Point(93, 135);
            this.druhTiskovinCheckedListBox.Name = "druhTiskovinCheckedListBox";
            this.druhTiskovinCheckedListBox.Size = new System.Drawing.Size(132, 94);
            this.druhTiskovinCheckedListBox.TabIndex = 12;
            // 
            // druhTiskovinLabel
            // 
            this.druhTiskovinLabel.AutoSize = true;
            this.druhTiskovinLabel.Location = new System.Drawing.Point(5, 135);
            this.druhTiskovinLabel.Name = "druhTiskovinLabel";
            this.druhTiskovinLabel.Size = new System.Drawing.Size(72, 13);
            this.druhTiskovinLabel.TabIndex = 13;
            this.druhTiskovinLabel.Text = "Druh tiskovin:";
            // 
            // KontaktForm
            // 
            this.AcceptButton = this.ulozButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(233, 277);
            this.Controls.Add(this.druhTiskovinLabel);
            this.Controls.Add(this.druhTiskovinCheckedListBox);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.ulozButton);
            this.Controls.Add(this.prijmeniKlientTextBox);
            this.Controls.Add(this.PrijmeniLabel);
            this.Controls.Add(this.jmenoLabel);
            this.Controls.Add(this.jmenoKlienttextBox);
            this.Controls.Add(this.nazevFirmyTextBox);
            this.Controls.Add(this.nazevLabel);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.emailLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "KontaktForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KontaktForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KontaktForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KontaktForm_FormClosed);
            this.Load += new System.EventHandler(this.KontaktForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.Label nazevLabel;
        private System.Windows.Forms.TextBox nazevFirmyTextBox;
        private System.Windows.Forms.TextBox jmenoKlienttextBox;
        private System.Windows.Forms.Label jmenoLabel;
        private System.Windows.Forms.Label PrijmeniLabel;
        private System.Windows.Forms.TextBox prijmeniKlientTextBox;
        private System.Windows.Forms.Button ulozButton;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.CheckedListBox druhTiskovinCheckedListBox;
        private System.Windows.Forms.Label druhTiskovinLabel;
    }
}
