namespace midetec.View
{
    partial class SetingsForm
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
            this.UlozitButton = new System.Windows.Forms.Button();
            this.StornoButton = new System.Windows.Forms.Button();
            this.GarfikaTabPage = new System.Windows.Forms.TabPage();
            this.AntialiasingCheckBox = new System.Windows.Forms.CheckBox();
            this.EmailTabPage = new System.Windows.Forms.TabPage();
            this.smtpLabel = new System.Windows.Forms.Label();
            this.smtpTextBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.SslCheckBox = new System.Windows.Forms.CheckBox();
            this.prihlasovaniCheckBox = new System.Windows.Forms.CheckBox();
            this.jmenoLabel = new System.Windows.Forms.Label();
            this.jmenoTextBox = new System.Windows.Forms.TextBox();
            this.hesloLabel = new System.Windows.Forms.Label();
            this.hesloTextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.nazevLabel = new System.Windows.Forms.Label();
            this.nazevTextBox = new System.Windows.Forms.TextBox();
            this.nastaveniTabControl = new System.Windows.Forms.TabControl();
            this.GarfikaTabPage.SuspendLayout();
            this.EmailTabPage.SuspendLayout();
            this.nastaveniTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // UlozitButton
            // 
            this.UlozitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.UlozitButton.Location = new System.Drawing.Point(0, 270);
            this.UlozitButton.Name = "UlozitButton";
            this.UlozitButton.Size = new System.Drawing.Size(75, 23);
            this.UlozitButton.TabIndex = 1;
            this.UlozitButton.Text = "Uložit";
            this.UlozitButton.UseVisualStyleBackColor = true;
            // 
            // StornoButton
            // 
            this.StornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.StornoButton.Location = new System.Drawing.Point(191, 270);
            this.StornoButton.Name = "StornoButton";
            this.StornoButton.Size = new System.Drawing.Size(75, 23);
            this.StornoButton.TabIndex = 2;
            this.StornoButton.Text = "Storno";
            this.StornoButton.UseVisualStyleBackColor = true;
            // 
            // GarfikaTabPage
            // 
            this.GarfikaTabPage.Controls.Add(this.AntialiasingCheckBox);
            this.GarfikaTabPage.Location = new System.Drawing.Point(4, 22);
            this.GarfikaTabPage.Name = "GarfikaTabPage";
            this.GarfikaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GarfikaTabPage.Size = new System.Drawing.Size(258, 238);
            this.GarfikaTabPage.TabIndex = 3;
            this.GarfikaTabPage.Text = "Grafika";
            this.GarfikaTabPage.UseVisualStyleBackColor = true;
            // 
            // AntialiasingCheckBox
            // 
            this.AntialiasingCheckBox.AutoSize = true;
            this.AntialiasingCheckBox.Location = new System.Drawing.Point(9, 7);
            this.AntialiasingCheckBox.Name = "AntialiasingCheckBox";
            this.AntialiasingCheckBox.Size = new System.Drawing.Size(79, 17);
            this.AntialiasingCheckBox.TabIndex = 0;
            this.AntialiasingCheckBox.Text = "Antialiasing";
            this.AntialiasingCheckBox.UseVisualStyleBackColor = true;
            // 
            // EmailTabPage
            // 
            this.EmailTabPage.Controls.Add(this.nazevTextBox);
            this.EmailTabPage.Controls.Add(this.emailTextBox);
            this.EmailTabPage.Controls.Add(this.hesloTextBox);
            this.EmailTabPage.Controls.Add(this.jmenoTextBox);
            this.EmailTabPage.Controls.Add(this.portTextBox);
            this.EmailTabPage.Controls.Add(this.smtpTextBox);
            this.EmailTabPage.Controls.Add(this.nazevLabel);
            this.EmailTabPage.Controls.Add(this.emailLabel);
            this.EmailTabPage.Controls.Add(this.hesloLabel);
            this.EmailTabPage.Controls.Add(this.jmenoLabel);
            this.EmailTabPage.Controls.Add(this.prihlasovaniCheckBox);
            this.EmailTabPage.Controls.Add(this.SslCheckBox);
            this.EmailTabPage.Controls.Add(this.portLabel);
            this.EmailTabPage.Controls.Add(this.smtpLabel);
            this.EmailTabPage.Location = new System.Drawing.Point(4, 22);
            this.EmailTabPage.Name = "EmailTabPage";
            this.EmailTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.EmailTabPage.Size = new System.Drawing.Size(258, 238);
            this.EmailTabPage.TabIndex = 0;
            this.EmailTabPage.Text = "E-mail";
            this.EmailTabPage.UseVisualStyleBackColor = true;
            // 
            // smtpLabel
            // 
            this.smtpLabel.AutoSize = true;
            this.smtpLabel.Location = new System.Drawing.Point(9, 7);
            this.smtpLabel.Name = "smtpLabel";
            this.smtpLabel.Size = new System.Drawing.Size(114, 13);
            this.smtpLabel.TabIndex = 0;
            this.smtpLabel.Text = "SMTP odchozí server:";
            // 
            // smtpTextBox
            // 
            this.smtpTextBox.Location = new System.Drawing.Point(9, 24);
            this.smtpTextBox.Name = "smtpTextBox";
            this.smtpTextBox.Size = new System.Drawing.Size(198, 20);
            this.smtpTextBox.TabIndex = 1;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(210, 7);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(29, 13);
            this.portLabel.TabIndex = 2;
            this.portLabel.Text = "Port:";
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(213, 24);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new System.Drawing.Size(37, 20);
            this.portTextBox.TabIndex = 3;
            // 
            // SslCheckBox
            // 
            this.SslCheckBox.AutoSize = true;
            this.SslCheckBox.Location = new System.Drawing.Point(10, 50);
            this.SslCheckBox.Name = "SslCheckBox";
            this.SslCheckBox.Size = new System.Drawing.Size(113, 17);
            this.SslCheckBox.TabIndex = 5;
            this.SslCheckBox.Text = "Zabezpečení SSL";
            this.SslCheckBox.UseVisualStyleBackColor = true;
            // 
            // prihlasovaniCheckBox
            // 
            this.prihlasovaniCheckBox.AutoSize = true;
            this.prihlasovaniCheckBox.Location = new System.Drawing.Point(9, 74);
            this.prihlasovaniCheckBox.Name = "prihlasovaniCheckBox";
            this.prihlasovaniCheckBox.Size = new System.Drawing.Size(248, 17);
            this.prihlasovaniCheckBox.TabIndex = 6;
            this.prihlasovaniCheckBox.Text = "Použít heslo pro přihlášování na SMTP server ";
            this.prihlasovaniCheckBox.UseVisualStyleBackColor = true;
            this.prihlasovaniCheckBox.CheckedChanged += new System.EventHandler(this.prihlasovaniCheckBox_CheckedChanged);
            // 
            // jmenoLabel
            // 
            this.jmenoLabel.AutoSize = true;
            this.jmenoLabel.Location = new System.Drawing.Point(39, 98);
            this.jmenoLabel.Name = "jmenoLabel";
            this.jmenoLabel.Size = new System.Drawing.Size(41, 13);
            this.jmenoLabel.TabIndex = 7;
            this.jmenoLabel.Text = "Jméno:";
            // 
            // jmenoTextBox
            // 
            this.jmenoTextBox.Location = new System.Drawing.Point(86, 95);
            this.jmenoTextBox.Name = "jmenoTextBox";
            this.jmenoTextBox.Size = new System.Drawing.Size(164, 20);
            this.jmenoTextBox.TabIndex = 8;
            // 
            // hesloLabel
            // 
            this.hesloLabel.AutoSize = true;
            this.hesloLabel.Location = new System.Drawing.Point(43, 126);
            this.hesloLabel.Name = "hesloLabel";
            this.hesloLabel.Size = new System.Drawing.Size(37, 13);
            this.hesloLabel.TabIndex = 9;
            this.hesloLabel.Text = "Heslo:";
            // 
            // hesloTextBox
            // 
            this.hesloTextBox.Location = new System.Drawing.Point(87, 122);
            this.hesloTextBox.Name = "hesloTextBox";
            this.hesloTextBox.PasswordChar = '*';
            this.hesloTextBox.Size = new System.Drawing.Size(163, 20);
            this.hesloTextBox.TabIndex = 10;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(9, 150);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(91, 13);
            this.emailLabel.TabIndex = 11;
            this.emailLabel.Text = "E-mail odesilatele:";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(12, 167);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(195, 20);
            this.emailTextBox.TabIndex = 12;
            // 
            // nazevLabel
            // 
            this.nazevLabel.AutoSize = true;
            this.nazevLabel.Location = new System.Drawing.Point(12, 194);
            this.nazevLabel.Name = "nazevLabel";
            this.nazevLabel.Size = new System.Drawing.Size(149, 13);
            this.nazevLabel.TabIndex = 13;
            this.nazevLabel.Text = "Název firmy | Jméno uživatele:";
            // 
            // nazevTextBox
            // 
            this.nazevTextBox.Location = new System.Drawing.Point(12, 211);
            this.nazevTextBox.Name = "nazevTextBox";
            this.nazevTextBox.Size = new System.Drawing.Size(195, 20);
            this.nazevTextBox.TabIndex = 14;
            // 
            // nastaveniTabControl
            // 
            this.nastaveniTabControl.Controls.Add(this.EmailTabPage);
            this.nastaveniTabControl.Controls.Add(this.GarfikaTabPage);
            this.nastaveniTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.nastaveniTabControl.Location = new System.Drawing.Point(0, 0);
            this.nastaveniTabControl.Name = "nastaveniTabControl";
            this.nastaveniTabControl.SelectedIndex = 0;
            this.nastaveniTabControl.Size = new System.Drawing.Size(266, 264);
            this.nastaveniTabControl.TabIndex = 0;
            // 
            // SetingsForm
            // 
            this.AcceptButton = this.UlozitButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 296);
            this.Controls.Add(this.StornoButton);
            this.Controls.Add(this.UlozitButton);
            this.Controls.Add(this.nastaveniTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetingsForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetingsForm_FormClosed);
            this.Load += new System.EventHandler(this.SetingsForm_Load);
            this.GarfikaTabPage.ResumeLayout(false);
            this.GarfikaTabPage.PerformLayout();
            this.EmailTabPage.ResumeLayout(false);
            this.EmailTabPage.PerformLayout();
            this.nastaveniTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button UlozitButton;
        private System.Windows.Forms.Button StornoButton;
        private System.Windows.Forms.TabPage GarfikaTabPage;
        private System.Windows.Forms.CheckBox AntialiasingCheckBox;
        private System.Windows.Forms.TabPage EmailTabPage;
        private System.Windows.Forms.TextBox nazevTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.TextBox hesloTextBox;
        private System.Windows.Forms.TextBox jmenoTextBox;
        private System.Windows.Forms.TextBox portTextBox;
        private System.Windows.Forms.TextBox smtpTextBox;
        private System.Windows.Forms.Label nazevLabel;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label hesloLabel;
        private System.Windows.Forms.Label jmenoLabel;
        private System.Windows.Forms.CheckBox prihlasovaniCheckBox;
        private System.Windows.Forms.CheckBox SslCheckBox;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.Label smtpLabel;
        private System.Windows.Forms.TabControl nastaveniTabControl;
    }
}
