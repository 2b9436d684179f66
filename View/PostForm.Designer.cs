namespace midetec.View
{
    partial class PostForm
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
            this.nazevImgTextBox = new System.Windows.Forms.TextBox();
            this.zpravaLabel = new System.Windows.Forms.Label();
            this.zpravaTextBox = new System.Windows.Forms.TextBox();
            this.stornoButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.obrazekLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // nazevImgTextBox
            // 
            this.nazevImgTextBox.Location = new System.Drawing.Point(88, 195);
            this.nazevImgTextBox.Name = "nazevImgTextBox";
            this.nazevImgTextBox.Size = new System.Drawing.Size(235, 20);
            this.nazevImgTextBox.TabIndex = 1;
            // 
            // zpravaLabel
            // 
            this.zpravaLabel.AutoSize = true;
            this.zpravaLabel.Location = new System.Drawing.Point(38, 15);
            this.zpravaLabel.Name = "zpravaLabel";
            this.zpravaLabel.Size = new System.Drawing.Size(44, 13);
            this.zpravaLabel.TabIndex = 2;
            this.zpravaLabel.Text = "Zpráva:";
            // 
            // zpravaTextBox
            // 
            this.zpravaTextBox.Location = new System.Drawing.Point(88, 12);
            this.zpravaTextBox.Multiline = true;
            this.zpravaTextBox.Name = "zpravaTextBox";
            this.zpravaTextBox.Size = new System.Drawing.Size(236, 177);
            this.zpravaTextBox.TabIndex = 3;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(249, 221);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 4;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(168, 221);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // obrazekLabel
            // 
            this.obrazekLabel.AutoSize = true;
            this.obrazekLabel.Location = new System.Drawing.Point(0, 198);
            this.obrazekLabel.Name = "obrazekLabel";
            this.obrazekLabel.Size = new System.Drawing.Size(82, 13);
            this.obrazekLabel.TabIndex = 7;
            this.obrazekLabel.Text = "Název obrázku:";
            // 
            // PostForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 252);
            this.Controls.Add(this.obrazekLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.zpravaTextBox);
            this.Controls.Add(this.zpravaLabel);
            this.Controls.Add(this.nazevImgTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FacebookForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FacebookForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PostForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PostForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox nazevImgTextBox;
        private System.Windows.Forms.Label zpravaLabel;
        private System.Windows.Forms.TextBox zpravaTextBox;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label obrazekLabel;
    }
}
