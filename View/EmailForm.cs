/*
 * Gathers an email subject, message text and attachment name in a modal dialog and hands them back
 * through three string properties. Pressing Odeslat or Enter sets the OK result and starts
 * closing. FormClosing runs first and cancels the close while any field is empty. FormClosed runs
 * only after a close that was not cancelled, and on OK copies the three text boxes into Predmet,
 * TextZpravy and NazevPrilohy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using midetec.Controler;
using System.Net.Mail;


namespace midetec.View
{
    /// <summary>
    /// Modal dialog that collects a subject, message text and attachment name, and will not close
    /// with OK until all three are filled in.
    /// </summary>
    public class EmailForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textTextBox;
        private System.Windows.Forms.Button odeslatButton;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Label PredmetLabel;
        private System.Windows.Forms.TextBox predmetTextBox;
        private System.Windows.Forms.Label textLabel;
        private System.Windows.Forms.TextBox prilohaTextBox;
        private System.Windows.Forms.Label prilohaLabel;

        /// <summary>
        /// Backing fields for the public properties, written only by EmailForm_FormClosed.
        /// </summary>
        private String predmet;
        private String textZpravy;
        private String nazevPrilohy;

        public EmailForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// odeslatButton carries DialogResult.OK and is also the AcceptButton, so both a click and
        /// Enter try to close with OK and go through the FormClosing checks; stornoButton carries
        /// Cancel, which skips them.
        /// </summary>
        private void InitializeComponent()
        {
            this.textTextBox = new System.Windows.Forms.TextBox();
            this.odeslatButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.PredmetLabel = new System.Windows.Forms.Label();
            this.predmetTextBox = new System.Windows.Forms.TextBox();
            this.textLabel = new System.Windows.Forms.Label();
            this.prilohaTextBox = new System.Windows.Forms.TextBox();
            this.prilohaLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textTextBox
            // 
            this.textTextBox.Location = new System.Drawing.Point(88, 38);
            this.textTextBox.Multiline = true;
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.Size = new System.Drawing.Size(409, 176);
            this.textTextBox.TabIndex = 0;
            // 
            // odeslatButton
            // 
            this.odeslatButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.odeslatButton.Location = new System.Drawing.Point(88, 254);
            this.odeslatButton.Name = "odeslatButton";
            this.odeslatButton.Size = new System.Drawing.Size(75, 23);
            this.odeslatButton.TabIndex = 1;
            this.odeslatButton.Text = "Odeslat";
            this.odeslatButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(422, 254);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 2;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // PredmetLabel
            // 
            this.PredmetLabel.AutoSize = true;
            this.PredmetLabel.Location = new System.Drawing.Point(36, 15);
            this.PredmetLabel.Name = "PredmetLabel";
            this.PredmetLabel.Size = new System.Drawing.Size(46, 13);
            this.PredmetLabel.TabIndex = 3;
            this.PredmetLabel.Text = "Pedmět:";
            // 
            // predmetTextBox
            // 
            this.predmetTextBox.Location = new System.Drawing.Point(88, 12);
            this.predmetTextBox.Name = "predmetTextBox";
            this.predmetTextBox.Size = new System.Drawing.Size(409, 20);
            this.predmetTextBox.TabIndex = 6;
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Location = new System.Drawing.Point(38, 38);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(44, 13);
            this.textLabel.TabIndex = 7;
            this.textLabel.Text = "Zpráva:";
            // 
            // prilohaTextBox
            // 
            this.prilohaTextBox.Location = new System.Drawing.Point(88, 221);
            this.prilohaTextBox.Name = "prilohaTextBox";
            this.prilohaTextBox.Size = new System.Drawing.Size(409, 20);
            this.prilohaTextBox.TabIndex = 8;
            // 
            // prilohaLabel
            // 
            this.prilohaLabel.AutoSize = true;
            this.prilohaLabel.Location = new System.Drawing.Point(4, 221);
            this.prilohaLabel.Name = "prilohaLabel";
            this.prilohaLabel.Size = new System.Drawing.Size(78, 13);
            this.prilohaLabel.TabIndex = 9;
            this.prilohaLabel.Text = "Název Přílohy:";
            // 
            // EmailForm
            // 
            this.AcceptButton = this.odeslatButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 289);
            this.Controls.Add(this.prilohaLabel);
            this.Controls.Add(this.prilohaTextBox);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.predmetTextBox);
            this.Controls.Add(this.PredmetLabel);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.odeslatButton);
            this.Controls.Add(this.textTextBox);
            this.Name = "EmailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EmailForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EmailForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Delegované metody dialogu
        /// <summary>
        /// Runs only for an OK result, so Storno or the window close box skips validation. Fields
        /// are checked in screen order and only the first empty one is reported and focused.
        /// </summary>
        private void EmailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
                //Vstupní kontroly na null
                if (this.DialogResult == DialogResult.OK)
                {
                    // IsNullOrEmpty lets whitespace-only input through.
                    if (String.IsNullOrEmpty(predmetTextBox.Text))
                    {
                        Hlaska.HlaskaInformation("Vyplňte předmět emailu.");
                        predmetTextBox.Focus();
                        // Cancelling the close keeps the dialog open with the user's input intact,
                        // so they can fill the focused field and press Odeslat again.
                        e.Cancel = true;
                    }
                    else if (String.IsNullOrEmpty(textTextBox.Text))
                    {
                        Hlaska.HlaskaInformation("Vyplňte text emailu.");
                        textTextBox.Focus();
                        e.Cancel = true;
                    }
                    else if (String.IsNullOrEmpty(prilohaTextBox.Text))
                    {
                        Hlaska.HlaskaInformation("Vyplňte název přílohy.");
                        prilohaTextBox.Focus();
                        e.Cancel = true;
                    }
                else {}
            }
        }

        private void EmailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Properties are copied only on OK, so after a cancel they keep their previous values
            // (null on a fresh form).
            if (this.DialogResult == DialogResult.OK)
            {
                // FormClosing has already rejected empty fields, so on this path all three copied
                // values are non-empty.
                this.Predmet = predmetTextBox.Text;
                this.TextZpravy = textTextBox.Text;
                this.NazevPrilohy = prilohaTextBox.Text;
            }
        }

        #endregion


        public string Predmet
        {
            get { return predmet; }
            set { predmet = value; }
        }

        public string TextZpravy
        {
            get { return textZpravy; }
            set { textZpravy = value; }
        }

        public string NazevPrilohy
        {
            get { return nazevPrilohy; }
            set { nazevPrilohy = value; }
        }
    }
}
