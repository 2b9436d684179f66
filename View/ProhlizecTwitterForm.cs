/*
 * Shows an authorization page in an embedded browser and collects a PIN the user types. The
 * constructor stores the address, Load navigates to it, FormClosing blocks an OK close while the
 * box is empty, and FormClosed then copies the text into Pin. Callers read Pin after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;
using midetec.Controler;

namespace midetec.View
{
    public class ProhlizecTwitterForm : Form
    {
        private System.Windows.Forms.WebBrowser webBrowser;
        private TextBox pinTextBox;
        private Button okButton;
        private Label pinLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region DesignerCode

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.pinTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.pinLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(510, 537);
            this.webBrowser.TabIndex = 0;
            // 
            // pinTextBox
            // 
            this.pinTextBox.Location = new System.Drawing.Point(151, 543);
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new System.Drawing.Size(252, 20);
            this.pinTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(409, 543);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(12, 546);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(133, 13);
            this.pinLabel.TabIndex = 3;
            this.pinLabel.Text = "Zadejte vygenerovaný pin:";
            // 
            // ProhlizecTwitterForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 568);
            this.Controls.Add(this.pinLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.pinTextBox);
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProhlizecTwitterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProhlizecTwitterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProhlizecTwitterForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProhlizecTwitterForm_FormClosed);
            this.Load += new System.EventHandler(this.ProhlizecTwitterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private readonly Uri authUrl;

        public string Pin { get; private set; }

        /// <summary>
        /// The address is only stored here and is opened in Load, after the browser control exists.
        /// </summary>
        public ProhlizecTwitterForm(Uri uri)
        {
            this.authUrl = uri;
            InitializeComponent();
        }

        private void ProhlizecTwitterForm_Load(object sender, EventArgs e)
        {
            // The Uri must be absolute, because AbsoluteUri throws on a relative one.
            webBrowser.Navigate(this.authUrl.AbsoluteUri);
        }

        /// <summary>
        /// Closing with OK is cancelled while the PIN box is empty, so an OK close always leaves a
        /// non-empty PIN.
        /// </summary>
        private void ProhlizecTwitterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (String.IsNullOrEmpty(pinTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Neni zadaný pin.");
                    pinTextBox.Focus();
                    // Cancelling keeps the dialog open. Without it, FormClosed would store an
                    // empty Pin.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Pin is set only on an OK close; any other close leaves it null.
        /// </summary>
        private void ProhlizecTwitterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                    // Whitespace-only text passes the empty check and is stored as it is.
                    this.Pin = pinTextBox.Text;
            }
        }
    }
}
