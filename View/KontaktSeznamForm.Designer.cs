using System.ComponentModel.Design;
namespace midetec.View
{
    partial class KontaktSeznamForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontaktSeznamForm));
            this.kontaktySeznamDataGridView = new System.Windows.Forms.DataGridView();
            this.tiskovinySeznamDataGridView = new System.Windows.Forms.DataGridView();
            this.nadpisLabel1 = new System.Windows.Forms.Label();
            this.nadpisLabel2 = new System.Windows.Forms.Label();
            this.kontaktyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upravitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smazatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.kontaktySeznamDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tiskovinySeznamDataGridView)).BeginInit();
            this.kontaktyContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // kontaktySeznamDataGridView
            // 
            this.kontaktySeznamDataGridView.AllowUserToAddRows = false;
            this.kontaktySeznamDataGridView.AllowUserToDeleteRows = false;
            this.kontaktySeznamDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kontaktySeznamDataGridView.Location = new System.Drawing.Point(13, 33);
            this.kontaktySeznamDataGridView.Name = "kontaktySeznamDataGridView";
            this.kontaktySeznamDataGridView.ReadOnly = true;
            this.kontaktySeznamDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kontaktySeznamDataGridView.Size = new System.Drawing.Size(454, 343);
            this.kontaktySeznamDataGridView.TabIndex = 0;
            this.kontaktySeznamDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kontaktySeznamDataGridView_CellMouseClick);
            // 
            // tiskovinySeznamDataGridView
            // 
            this.tiskovinySeznamDataGridView.AllowUserToAddRows = false;
            this.tiskovinySeznamDataGridView.AllowUserToDeleteRows = false;
            this.tiskovinySeznamDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tiskovinySeznamDataGridView.Location = new System.Drawing.Point(473, 32);
            this.tiskovinySeznamDataGridView.Name = "tiskovinySeznamDataGridView";
            this.tiskovinySeznamDataGridView.ReadOnly = true;
            this.tiskovinySeznamDataGridView.Size = new System.Drawing.Size(166, 130);
            this.tiskovinySeznamDataGridView.TabIndex = 1;
            // 
            // nadpisLabel1
            // 
            this.nadpisLabel1.AutoSize = true;
            this.nadpisLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nadpisLabel1.Location = new System.Drawing.Point(12, 10);
            this.nadpisLabel1.Name = "nadpisLabel1";
            this.nadpisLabel1.Size = new System.Drawing.Size(84, 20);
            this.nadpisLabel1.TabIndex = 2;
            this.nadpisLabel1.Text = "Kontakty:";
            // 
            // nadpisLabel2
            // 
            this.nadpisLabel2.AutoSize = true;
            this.nadpisLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nadpisLabel2.Location = new System.Drawing.Point(469, 9);
            this.nadpisLabel2.Name = "nadpisLabel2";
            this.nadpisLabel2.Size = new System.Drawing.Size(170, 20);
            this.nadpisLabel2.TabIndex = 3;
            this.nadpisLabel2.Text = "Odebírané tiskoviny:";
            // 
            // kontaktyContextMenuStrip
            // 
            this.kontaktyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upravitToolStripMenuItem,
            this.smazatToolStripMenuItem});
            this.kontaktyContextMenuStrip.Name = "kontaktyContextMenuStrip";
            this.kontaktyContextMenuStrip.Size = new System.Drawing.Size(153, 70);
            // 
            // upravitToolStripMenuItem
            // 
            this.upravitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("upravitToolStripMenuItem.Image")));
            this.upravitToolStripMenuItem.Name = "upravitToolStripMenuItem";
            this.upravitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.upravitToolStripMenuItem.Text = "Upravit";
            this.upravitToolStripMenuItem.Click += new System.EventHandler(this.upravitToolStripMenuItem_Click);
            // 
            // smazatToolStripMenuItem
            // 
            this.smazatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("smazatToolStripMenuItem.Image")));
            this.smazatToolStripMenuItem.Name = "smazatToolStripMenuItem";
            this.smazatToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.smazatToolStripMenuItem.Text = "Smazat";
            this.smazatToolStripMenuItem.Click += new System.EventHandler(this.smazatToolStripMenuItem_Click);
            // 
            // KontaktSeznamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 385);
            this.Controls.Add(this.nadpisLabel2);
            this.Controls.Add(this.nadpisLabel1);
            this.Controls.Add(this.tiskovinySeznamDataGridView);
            this.Controls.Add(this.kontaktySeznamDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "KontaktSeznamForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KontaktSeznamForm";
            this.Load += new System.EventHandler(this.KontaktSeznamForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kontaktySeznamDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tiskovinySeznamDataGridView)).EndInit();
            this.kontaktyContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView kontaktySeznamDataGridView;
        private System.Windows.Forms.DataGridView tiskovinySeznamDataGridView;
        private System.Windows.Forms.Label nadpisLabel1;
        private System.Windows.Forms.Label nadpisLabel2;
        private System.Windows.Forms.ContextMenuStrip kontaktyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem upravitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smazatToolStripMenuItem;
    }
}
