namespace midetec
{
    partial class MainForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.souborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novaStranaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otevritToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozitJakoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.souborToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.konecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontaktyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novyKontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seznamKontaktuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontaktyToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.importXmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportXmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publikovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.facebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastaveniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastrojePanel = new System.Windows.Forms.Panel();
            this.strankaPanel = new System.Windows.Forms.Panel();
            this.platno = new midetec.DoubleBuffPanel();
            this.rezimLabel = new System.Windows.Forms.Label();
            this.vyberRadioButton = new System.Windows.Forms.RadioButton();
            this.obdelnikRadioButton = new System.Windows.Forms.RadioButton();
            this.elipsaRadioButton = new System.Windows.Forms.RadioButton();
            this.caraRadioButton = new System.Windows.Forms.RadioButton();
            this.textRadioButton = new System.Windows.Forms.RadioButton();
            this.obrazekRadioButton = new System.Windows.Forms.RadioButton();
            this.peroLabel = new System.Windows.Forms.Label();
            this.barvaPeraButton = new System.Windows.Forms.Button();
            this.sirkaPeraNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.stylPeraComboBox = new System.Windows.Forms.ComboBox();
            this.vyplnLabel = new System.Windows.Forms.Label();
            this.vyplnComboBox = new System.Windows.Forms.ComboBox();
            this.barvaVyplneButton = new System.Windows.Forms.Button();
            this.barvaPozadiButton = new System.Windows.Forms.Button();
            this.srafovaniComboBox = new System.Windows.Forms.ComboBox();
            this.textLabel = new System.Windows.Forms.Label();
            this.textTextBox = new System.Windows.Forms.TextBox();
            this.pismoButton = new System.Windows.Forms.Button();
            this.barvaTextuButton = new System.Windows.Forms.Button();
            this.zarovnaniComboBox = new System.Windows.Forms.ComboBox();
            this.svisleZarovnaniComboBox = new System.Windows.Forms.ComboBox();
            this.aplikovatButton = new System.Windows.Forms.Button();
            this.poradiLabel = new System.Windows.Forms.Label();
            this.nahoruButton = new System.Windows.Forms.Button();
            this.doluButton = new System.Windows.Forms.Button();
            this.doPoprediButton = new System.Windows.Forms.Button();
            this.doPozadiButton = new System.Windows.Forms.Button();
            this.smazatButton = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.nastrojePanel.SuspendLayout();
            this.strankaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sirkaPeraNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.souborToolStripMenuItem,
            this.kontaktyToolStripMenuItem,
            this.publikovatToolStripMenuItem,
            this.nastaveniToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(984, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // souborToolStripMenuItem
            // 
            this.souborToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novaStranaToolStripMenuItem,
            this.otevritToolStripMenuItem,
            this.ulozitToolStripMenuItem,
            this.ulozitJakoToolStripMenuItem,
            this.exportovatToolStripMenuItem,
            this.souborToolStripSeparator,
            this.konecToolStripMenuItem});
            this.souborToolStripMenuItem.Name = "souborToolStripMenuItem";
            this.souborToolStripMenuItem.Text = "&Soubor";
            // 
            // novaStranaToolStripMenuItem
            // 
            this.novaStranaToolStripMenuItem.Name = "novaStranaToolStripMenuItem";
            this.novaStranaToolStripMenuItem.Text = "&Nová strana";
            this.novaStranaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.novaStranaToolStripMenuItem.Click += new System.EventHandler(this.novaStranaToolStripMenuItem_Click);
            // 
            // otevritToolStripMenuItem
            // 
            this.otevritToolStripMenuItem.Name = "otevritToolStripMenuItem";
            this.otevritToolStripMenuItem.Text = "&Otevřít";
            this.otevritToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.otevritToolStripMenuItem.Click += new System.EventHandler(this.otevritToolStripMenuItem_Click);
            // 
            // ulozitToolStripMenuItem
            // 
            this.ulozitToolStripMenuItem.Name = "ulozitToolStripMenuItem";
            this.ulozitToolStripMenuItem.Text = "&Uložit";
            this.ulozitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ulozitToolStripMenuItem.Click += new System.EventHandler(this.ulozitToolStripMenuItem_Click);
            // 
            // ulozitJakoToolStripMenuItem
            // 
            this.ulozitJakoToolStripMenuItem.Name = "ulozitJakoToolStripMenuItem";
            this.ulozitJakoToolStripMenuItem.Text = "Uložit &jako";
            this.ulozitJakoToolStripMenuItem.Click += new System.EventHandler(this.ulozitJakoToolStripMenuItem_Click);
            // 
            // exportovatToolStripMenuItem
            // 
            this.exportovatToolStripMenuItem.Name = "exportovatToolStripMenuItem";
            this.exportovatToolStripMenuItem.Text = "&Exportovat";
            this.exportovatToolStripMenuItem.Click += new System.EventHandler(this.exportovatToolStripMenuItem_Click);
            // 
            // souborToolStripSeparator
            // 
            this.souborToolStripSeparator.Name = "souborToolStripSeparator";
            // 
            // konecToolStripMenuItem
            // 
            this.konecToolStripMenuItem.Name = "konecToolStripMenuItem";
            this.konecToolStripMenuItem.Text = "&Konec";
            this.konecToolStripMenuItem.Click += new System.EventHandler(this.konecToolStripMenuItem_Click);
            // 
            // kontaktyToolStripMenuItem
            // 
            this.kontaktyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novyKontaktToolStripMenuItem,
            this.seznamKontaktuToolStripMenuItem,
            this.kontaktyToolStripSeparator,
            this.importXmlToolStripMenuItem,
            this.exportXmlToolStripMenuItem,
            this.importCsvToolStripMenuItem,
            this.exportCsvToolStripMenuItem});
            this.kontaktyToolStripMenuItem.Name = "kontaktyToolStripMenuItem";
            this.kontaktyToolStripMenuItem.Text = "&Kontakty";
            // 
            // novyKontaktToolStripMenuItem
            // 
            this.novyKontaktToolStripMenuItem.Name = "novyKontaktToolStripMenuItem";
            this.novyKontaktToolStripMenuItem.Text = "&Nový kontakt";
            this.novyKontaktToolStripMenuItem.Click += new System.EventHandler(this.novyKontaktToolStripMenuItem_Click);
            // 
            // seznamKontaktuToolStripMenuItem
            // 
            this.seznamKontaktuToolStripMenuItem.Name = "seznamKontaktuToolStripMenuItem";
            this.seznamKontaktuToolStripMenuItem.Text = "&Seznam kontaktů";
            this.seznamKontaktuToolStripMenuItem.Click += new System.EventHandler(this.seznamKontaktuToolStripMenuItem_Click);
            // 
            // kontaktyToolStripSeparator
            // 
            this.kontaktyToolStripSeparator.Name = "kontaktyToolStripSeparator";
            // 
            // importXmlToolStripMenuItem
            // 
            this.importXmlToolStripMenuItem.Name = "importXmlToolStripMenuItem";
            this.importXmlToolStripMenuItem.Text = "Import z XML";
            this.importXmlToolStripMenuItem.Click += new System.EventHandler(this.importXmlToolStripMenuItem_Click);
            // 
            // exportXmlToolStripMenuItem
            // 
            this.exportXmlToolStripMenuItem.Name = "exportXmlToolStripMenuItem";
            this.exportXmlToolStripMenuItem.Text = "Export do XML";
            this.exportXmlToolStripMenuItem.Click += new System.EventHandler(this.exportXmlToolStripMenuItem_Click);
            // 
            // importCsvToolStripMenuItem
            // 
            this.importCsvToolStripMenuItem.Name = "importCsvToolStripMenuItem";
            this.importCsvToolStripMenuItem.Text = "Import z CSV";
            this.importCsvToolStripMenuItem.Click += new System.EventHandler(this.importCsvToolStripMenuItem_Click);
            // 
            // exportCsvToolStripMenuItem
            // 
            this.exportCsvToolStripMenuItem.Name = "exportCsvToolStripMenuItem";
            this.exportCsvToolStripMenuItem.Text = "Export do CSV";
            this.exportCsvToolStripMenuItem.Click += new System.EventHandler(this.exportCsvToolStripMenuItem_Click);
            // 
            // publikovatToolStripMenuItem
            // 
            this.publikovatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailToolStripMenuItem,
            this.facebookToolStripMenuItem,
            this.twitterToolStripMenuItem});
            this.publikovatToolStripMenuItem.Name = "publikovatToolStripMenuItem";
            this.publikovatToolStripMenuItem.Text = "&Publikovat";
            // 
            // emailToolStripMenuItem
            // 
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Text = "&E-mail";
            this.emailToolStripMenuItem.Click += new System.EventHandler(this.emailToolStripMenuItem_Click);
            // 
            // facebookToolStripMenuItem
            // 
            this.facebookToolStripMenuItem.Name = "facebookToolStripMenuItem";
            this.facebookToolStripMenuItem.Text = "&Facebook";
            this.facebookToolStripMenuItem.Click += new System.EventHandler(this.facebookToolStripMenuItem_Click);
            // 
            // twitterToolStripMenuItem
            // 
            this.twitterToolStripMenuItem.Name = "twitterToolStripMenuItem";
            this.twitterToolStripMenuItem.Text = "&Twitter";
            this.twitterToolStripMenuItem.Click += new System.EventHandler(this.twitterToolStripMenuItem_Click);
            // 
            // nastaveniToolStripMenuItem
            // 
            this.nastaveniToolStripMenuItem.Name = "nastaveniToolStripMenuItem";
            this.nastaveniToolStripMenuItem.Text = "N&astavení";
            this.nastaveniToolStripMenuItem.Click += new System.EventHandler(this.nastaveniToolStripMenuItem_Click);
            // 
            // nastrojePanel
            // 
            this.nastrojePanel.AutoScroll = true;
            this.nastrojePanel.Controls.Add(this.smazatButton);
            this.nastrojePanel.Controls.Add(this.doPozadiButton);
            this.nastrojePanel.Controls.Add(this.doPoprediButton);
            this.nastrojePanel.Controls.Add(this.doluButton);
            this.nastrojePanel.Controls.Add(this.nahoruButton);
            this.nastrojePanel.Controls.Add(this.poradiLabel);
            this.nastrojePanel.Controls.Add(this.aplikovatButton);
            this.nastrojePanel.Controls.Add(this.svisleZarovnaniComboBox);
            this.nastrojePanel.Controls.Add(this.zarovnaniComboBox);
            this.nastrojePanel.Controls.Add(this.barvaTextuButton);
            this.nastrojePanel.Controls.Add(this.pismoButton);
            this.nastrojePanel.Controls.Add(this.textTextBox);
            this.nastrojePanel.Controls.Add(this.textLabel);
            this.nastrojePanel.Controls.Add(this.srafovaniComboBox);
            this.nastrojePanel.Controls.Add(this.barvaPozadiButton);
            this.nastrojePanel.Controls.Add(this.barvaVyplneButton);
            this.nastrojePanel.Controls.Add(this.vyplnComboBox);
            this.nastrojePanel.Controls.Add(this.vyplnLabel);
            this.nastrojePanel.Controls.Add(this.stylPeraComboBox);
            this.nastrojePanel.Controls.Add(this.sirkaPeraNumericUpDown);
            this.nastrojePanel.Controls.Add(this.barvaPeraButton);
            this.nastrojePanel.Controls.Add(this.peroLabel);
            this.nastrojePanel.Controls.Add(this.obrazekRadioButton);
            this.nastrojePanel.Controls.Add(this.textRadioButton);
            this.nastrojePanel.Controls.Add(this.caraRadioButton);
            this.nastrojePanel.Controls.Add(this.elipsaRadioButton);
            this.nastrojePanel.Controls.Add(this.obdelnikRadioButton);
            this.nastrojePanel.Controls.Add(this.vyberRadioButton);
            this.nastrojePanel.Controls.Add(this.rezimLabel);
            this.nastrojePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.nastrojePanel.Location = new System.Drawing.Point(0, 24);
            this.nastrojePanel.Name = "nastrojePanel";
            this.nastrojePanel.Size = new System.Drawing.Size(200, 637);
            this.nastrojePanel.TabIndex = 1;
            // 
            // rezimLabel
            // 
            this.rezimLabel.AutoSize = true;
            this.rezimLabel.Text = "Nástroj:";
            this.rezimLabel.Location = new System.Drawing.Point(6, 8);
            this.rezimLabel.Name = "rezimLabel";
            this.rezimLabel.TabIndex = 0;
            // 
            // vyberRadioButton
            // 
            this.vyberRadioButton.Checked = true;
            this.vyberRadioButton.AutoSize = true;
            this.vyberRadioButton.Tag = midetec.Model.RezimKresleni.vyber;
            this.vyberRadioButton.Text = "Výběr";
            this.vyberRadioButton.Location = new System.Drawing.Point(10, 26);
            this.vyberRadioButton.Name = "vyberRadioButton";
            this.vyberRadioButton.TabIndex = 1;
            this.vyberRadioButton.CheckedChanged += new System.EventHandler(this.rezim_CheckedChanged);
            // 
            // obdelnikRadioButton
            // 
            this.obdelnikRadioButton.AutoSize = true;
            this.obdelnikRadioButton.Tag = midetec.Model.RezimKresleni.obdelnik;
            this.obdelnikRadioButton.Text = "Obdélník";
            this.obdelnikRadioButton.Location = new System.Drawing.Point(100, 26);
            this.obdelnikRadioButton.Name = "obdelnikRadioButton";
            this.obdelnikRadioButton.TabIndex = 2;
            this.obdelnikRadioButton.CheckedChanged += new System.EventHandler(this.rezim_CheckedChanged);
            // 
            // elipsaRadioButton
            // 
            this.elipsaRadioButton.AutoSize = true;
            this.elipsaRadioButton.Tag = midetec.Model.RezimKresleni.elipsa;
            this.elipsaRadioButton.Text = "Elipsa";
            this.elipsaRadioButton.Location = new System.Drawing.Point(10, 48);
            this.elipsaRadioButton.Name = "elipsaRadioButton";
            this.elipsaRadioButton.TabIndex = 3;
            this.elipsaRadioButton.CheckedChanged += new System.EventHandler(this.rezim_CheckedChanged);
            // 
            // caraRadioButton
            // 
            this.caraRadioButton.AutoSize = true;
            this.caraRadioButton.Tag = midetec.Model.RezimKresleni.cara;
            this.caraRadioButton.Text = "Čára";
            this.caraRadioButton.Location = new System.Drawing.Point(100, 48);
            this.caraRadioButton.Name = "caraRadioButton";
            this.caraRadioButton.TabIndex = 4;
            this.caraRadioButton.CheckedChanged += new System.EventHandler(this.rezim_CheckedChanged);
            // 
            // textRadioButton
            // 
            this.textRadioButton.AutoSize = true;
            this.textRadioButton.Tag = midetec.Model.RezimKresleni.text;
            this.textRadioButton.Text = "Text";
            this.textRadioButton.Location = new System.Drawing.Point(10, 70);
            this.textRadioButton.Name = "textRadioButton";
            this.textRadioButton.TabIndex = 5;
            this.textRadioButton.CheckedChanged += new System.EventHandler(this.rezim_CheckedChanged);
            // 
            // obrazekRadioButton
            // 
            this.obrazekRadioButton.AutoSize = true;
            this.obrazekRadioButton.Tag = midetec.Model.RezimKresleni.obrazek;
            this.obrazekRadioButton.Text = "Obrázek";
            this.obrazekRadioButton.Location = new System.Drawing.Point(100, 70);
            this.obrazekRadioButton.Name = "obrazekRadioButton";
            this.obrazekRadioButton.TabIndex = 6;
            this.obrazekRadioButton.CheckedChanged += new System.EventHandler(this.rezim_CheckedChanged);
            // 
            // peroLabel
            // 
            this.peroLabel.AutoSize = true;
            this.peroLabel.Text = "Pero:";
            this.peroLabel.Location = new System.Drawing.Point(6, 100);
            this.peroLabel.Name = "peroLabel";
            this.peroLabel.TabIndex = 7;
            // 
            // barvaPeraButton
            // 
            this.barvaPeraButton.BackColor = System.Drawing.Color.Black;
            this.barvaPeraButton.Text = "Barva";
            this.barvaPeraButton.UseVisualStyleBackColor = false;
            this.barvaPeraButton.Location = new System.Drawing.Point(10, 118);
            this.barvaPeraButton.Name = "barvaPeraButton";
            this.barvaPeraButton.Size = new System.Drawing.Size(60, 23);
            this.barvaPeraButton.TabIndex = 8;
            this.barvaPeraButton.Click += new System.EventHandler(this.barva_Click);
            // 
            // sirkaPeraNumericUpDown
            // 
            this.sirkaPeraNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.sirkaPeraNumericUpDown.Maximum = new decimal(new int[] { 50, 0, 0, 0});
            this.sirkaPeraNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.sirkaPeraNumericUpDown.Location = new System.Drawing.Point(76, 120);
            this.sirkaPeraNumericUpDown.Name = "sirkaPeraNumericUpDown";
            this.sirkaPeraNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.sirkaPeraNumericUpDown.TabIndex = 9;
            // 
            // stylPeraComboBox
            // 
            this.stylPeraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stylPeraComboBox.Items.AddRange(new object[] {
            System.Drawing.Drawing2D.DashStyle.Solid,
            System.Drawing.Drawing2D.DashStyle.Dash,
            System.Drawing.Drawing2D.DashStyle.Dot,
            System.Drawing.Drawing2D.DashStyle.DashDot,
            System.Drawing.Drawing2D.DashStyle.DashDotDot});
            this.stylPeraComboBox.Location = new System.Drawing.Point(10, 146);
            this.stylPeraComboBox.Name = "stylPeraComboBox";
            this.stylPeraComboBox.Size = new System.Drawing.Size(170, 21);
            this.stylPeraComboBox.TabIndex = 10;
            // 
            // vyplnLabel
            // 
            this.vyplnLabel.AutoSize = true;
            this.vyplnLabel.Text = "Výplň:";
            this.vyplnLabel.Location = new System.Drawing.Point(6, 180);
            this.vyplnLabel.Name = "vyplnLabel";
            this.vyplnLabel.TabIndex = 11;
            // 
            // vyplnComboBox
            // 
            this.vyplnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vyplnComboBox.Items.AddRange(new object[] {
            "Žádná",
            "Barva",
            "Šrafování"});
            this.vyplnComboBox.Location = new System.Drawing.Point(10, 198);
            this.vyplnComboBox.Name = "vyplnComboBox";
            this.vyplnComboBox.Size = new System.Drawing.Size(170, 21);
            this.vyplnComboBox.TabIndex = 12;
            // 
            // barvaVyplneButton
            // 
            this.barvaVyplneButton.BackColor = System.Drawing.Color.White;
            this.barvaVyplneButton.Text = "Barva";
            this.barvaVyplneButton.UseVisualStyleBackColor = false;
            this.barvaVyplneButton.Location = new System.Drawing.Point(10, 224);
            this.barvaVyplneButton.Name = "barvaVyplneButton";
            this.barvaVyplneButton.Size = new System.Drawing.Size(80, 23);
            this.barvaVyplneButton.TabIndex = 13;
            this.barvaVyplneButton.Click += new System.EventHandler(this.barva_Click);
            // 
            // barvaPozadiButton
            // 
            this.barvaPozadiButton.BackColor = System.Drawing.Color.White;
            this.barvaPozadiButton.Text = "Pozadí šraf";
            this.barvaPozadiButton.UseVisualStyleBackColor = false;
            this.barvaPozadiButton.Location = new System.Drawing.Point(100, 224);
            this.barvaPozadiButton.Name = "barvaPozadiButton";
            this.barvaPozadiButton.Size = new System.Drawing.Size(80, 23);
            this.barvaPozadiButton.TabIndex = 14;
            this.barvaPozadiButton.Click += new System.EventHandler(this.barva_Click);
            // 
            // srafovaniComboBox
            // 
            this.srafovaniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.srafovaniComboBox.Items.AddRange(new object[] {
            System.Drawing.Drawing2D.HatchStyle.Horizontal,
            System.Drawing.Drawing2D.HatchStyle.Vertical,
            System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal,
            System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
            System.Drawing.Drawing2D.HatchStyle.Cross,
            System.Drawing.Drawing2D.HatchStyle.DiagonalCross});
            this.srafovaniComboBox.Location = new System.Drawing.Point(10, 252);
            this.srafovaniComboBox.Name = "srafovaniComboBox";
            this.srafovaniComboBox.Size = new System.Drawing.Size(170, 21);
            this.srafovaniComboBox.TabIndex = 15;
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Text = "Text:";
            this.textLabel.Location = new System.Drawing.Point(6, 290);
            this.textLabel.Name = "textLabel";
            this.textLabel.TabIndex = 16;
            // 
            // textTextBox
            // 
            this.textTextBox.Multiline = true;
            this.textTextBox.Location = new System.Drawing.Point(10, 308);
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.Size = new System.Drawing.Size(170, 60);
            this.textTextBox.TabIndex = 17;
            // 
            // pismoButton
            // 
            this.pismoButton.Text = "Písmo";
            this.pismoButton.UseVisualStyleBackColor = true;
            this.pismoButton.Location = new System.Drawing.Point(10, 374);
            this.pismoButton.Name = "pismoButton";
            this.pismoButton.Size = new System.Drawing.Size(80, 23);
            this.pismoButton.TabIndex = 18;
            this.pismoButton.Click += new System.EventHandler(this.pismoButton_Click);
            // 
            // barvaTextuButton
            // 
            this.barvaTextuButton.BackColor = System.Drawing.Color.Black;
            this.barvaTextuButton.ForeColor = System.Drawing.Color.White;
            this.barvaTextuButton.Text = "Barva textu";
            this.barvaTextuButton.UseVisualStyleBackColor = false;
            this.barvaTextuButton.Location = new System.Drawing.Point(100, 374);
            this.barvaTextuButton.Name = "barvaTextuButton";
            this.barvaTextuButton.Size = new System.Drawing.Size(80, 23);
            this.barvaTextuButton.TabIndex = 19;
            this.barvaTextuButton.Click += new System.EventHandler(this.barva_Click);
            // 
            // zarovnaniComboBox
            // 
            this.zarovnaniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zarovnaniComboBox.Items.AddRange(new object[] {
            "Vlevo",
            "Na střed",
            "Vpravo"});
            this.zarovnaniComboBox.Location = new System.Drawing.Point(10, 402);
            this.zarovnaniComboBox.Name = "zarovnaniComboBox";
            this.zarovnaniComboBox.Size = new System.Drawing.Size(80, 21);
            this.zarovnaniComboBox.TabIndex = 20;
            // 
            // svisleZarovnaniComboBox
            // 
            this.svisleZarovnaniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.svisleZarovnaniComboBox.Items.AddRange(new object[] {
            "Nahoru",
            "Na střed",
            "Dolů"});
            this.svisleZarovnaniComboBox.Location = new System.Drawing.Point(100, 402);
            this.svisleZarovnaniComboBox.Name = "svisleZarovnaniComboBox";
            this.svisleZarovnaniComboBox.Size = new System.Drawing.Size(80, 21);
            this.svisleZarovnaniComboBox.TabIndex = 21;
            // 
            // aplikovatButton
            // 
            this.aplikovatButton.Text = "Použít na označený objekt";
            this.aplikovatButton.UseVisualStyleBackColor = true;
            this.aplikovatButton.Location = new System.Drawing.Point(10, 440);
            this.aplikovatButton.Name = "aplikovatButton";
            this.aplikovatButton.Size = new System.Drawing.Size(170, 23);
            this.aplikovatButton.TabIndex = 22;
            this.aplikovatButton.Click += new System.EventHandler(this.aplikovatButton_Click);
            // 
            // poradiLabel
            // 
            this.poradiLabel.AutoSize = true;
            this.poradiLabel.Text = "Označený objekt:";
            this.poradiLabel.Location = new System.Drawing.Point(6, 472);
            this.poradiLabel.Name = "poradiLabel";
            this.poradiLabel.TabIndex = 23;
            // 
            // nahoruButton
            // 
            this.nahoruButton.Text = "O úroveň výš";
            this.nahoruButton.UseVisualStyleBackColor = true;
            this.nahoruButton.Location = new System.Drawing.Point(10, 490);
            this.nahoruButton.Name = "nahoruButton";
            this.nahoruButton.Size = new System.Drawing.Size(80, 23);
            this.nahoruButton.TabIndex = 24;
            this.nahoruButton.Click += new System.EventHandler(this.poradi_Click);
            // 
            // doluButton
            // 
            this.doluButton.Text = "O úroveň níž";
            this.doluButton.UseVisualStyleBackColor = true;
            this.doluButton.Location = new System.Drawing.Point(100, 490);
            this.doluButton.Name = "doluButton";
            this.doluButton.Size = new System.Drawing.Size(80, 23);
            this.doluButton.TabIndex = 25;
            this.doluButton.Click += new System.EventHandler(this.poradi_Click);
            // 
            // doPoprediButton
            // 
            this.doPoprediButton.Text = "Do popředí";
            this.doPoprediButton.UseVisualStyleBackColor = true;
            this.doPoprediButton.Location = new System.Drawing.Point(10, 518);
            this.doPoprediButton.Name = "doPoprediButton";
            this.doPoprediButton.Size = new System.Drawing.Size(80, 23);
            this.doPoprediButton.TabIndex = 26;
            this.doPoprediButton.Click += new System.EventHandler(this.poradi_Click);
            // 
            // doPozadiButton
            // 
            this.doPozadiButton.Text = "Do pozadí";
            this.doPozadiButton.UseVisualStyleBackColor = true;
            this.doPozadiButton.Location = new System.Drawing.Point(100, 518);
            this.doPozadiButton.Name = "doPozadiButton";
            this.doPozadiButton.Size = new System.Drawing.Size(80, 23);
            this.doPozadiButton.TabIndex = 27;
            this.doPozadiButton.Click += new System.EventHandler(this.poradi_Click);
            // 
            // smazatButton
            // 
            this.smazatButton.Text = "Smazat";
            this.smazatButton.UseVisualStyleBackColor = true;
            this.smazatButton.Location = new System.Drawing.Point(10, 546);
            this.smazatButton.Name = "smazatButton";
            this.smazatButton.Size = new System.Drawing.Size(170, 23);
            this.smazatButton.TabIndex = 28;
            this.smazatButton.Click += new System.EventHandler(this.poradi_Click);
            // 
            // strankaPanel
            // 
            this.strankaPanel.AutoScroll = true;
            this.strankaPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.strankaPanel.Controls.Add(this.platno);
            this.strankaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strankaPanel.Location = new System.Drawing.Point(200, 24);
            this.strankaPanel.Name = "strankaPanel";
            this.strankaPanel.Size = new System.Drawing.Size(784, 637);
            this.strankaPanel.TabIndex = 2;
            // 
            // platno
            // 
            this.platno.BackColor = System.Drawing.Color.White;
            this.platno.Location = new System.Drawing.Point(10, 10);
            this.platno.Name = "platno";
            this.platno.Size = new System.Drawing.Size(559, 794);
            this.platno.TabIndex = 0;
            this.platno.Paint += new System.Windows.Forms.PaintEventHandler(this.platno_Paint);
            this.platno.MouseDown += new System.Windows.Forms.MouseEventHandler(this.platno_MouseDown);
            this.platno.MouseMove += new System.Windows.Forms.MouseEventHandler(this.platno_MouseMove);
            this.platno.MouseUp += new System.Windows.Forms.MouseEventHandler(this.platno_MouseUp);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.strankaPanel);
            this.Controls.Add(this.nastrojePanel);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Korporátní publikační systém";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.nastrojePanel.ResumeLayout(false);
            this.nastrojePanel.PerformLayout();
            this.strankaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sirkaPeraNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem souborToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novaStranaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otevritToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ulozitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ulozitJakoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportovatToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator souborToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem konecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontaktyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novyKontaktToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seznamKontaktuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator kontaktyToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem importXmlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportXmlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importCsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publikovatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem facebookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twitterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nastaveniToolStripMenuItem;
        private System.Windows.Forms.Panel nastrojePanel;
        private System.Windows.Forms.Panel strankaPanel;
        private midetec.DoubleBuffPanel platno;
        private System.Windows.Forms.Label rezimLabel;
        private System.Windows.Forms.RadioButton vyberRadioButton;
        private System.Windows.Forms.RadioButton obdelnikRadioButton;
        private System.Windows.Forms.RadioButton elipsaRadioButton;
        private System.Windows.Forms.RadioButton caraRadioButton;
        private System.Windows.Forms.RadioButton textRadioButton;
        private System.Windows.Forms.RadioButton obrazekRadioButton;
        private System.Windows.Forms.Label peroLabel;
        private System.Windows.Forms.Button barvaPeraButton;
        private System.Windows.Forms.NumericUpDown sirkaPeraNumericUpDown;
        private System.Windows.Forms.ComboBox stylPeraComboBox;
        private System.Windows.Forms.Label vyplnLabel;
        private System.Windows.Forms.ComboBox vyplnComboBox;
        private System.Windows.Forms.Button barvaVyplneButton;
        private System.Windows.Forms.Button barvaPozadiButton;
        private System.Windows.Forms.ComboBox srafovaniComboBox;
        private System.Windows.Forms.Label textLabel;
        private System.Windows.Forms.TextBox textTextBox;
        private System.Windows.Forms.Button pismoButton;
        private System.Windows.Forms.Button barvaTextuButton;
        private System.Windows.Forms.ComboBox zarovnaniComboBox;
        private System.Windows.Forms.ComboBox svisleZarovnaniComboBox;
        private System.Windows.Forms.Button aplikovatButton;
        private System.Windows.Forms.Label poradiLabel;
        private System.Windows.Forms.Button nahoruButton;
        private System.Windows.Forms.Button doluButton;
        private System.Windows.Forms.Button doPoprediButton;
        private System.Windows.Forms.Button doPozadiButton;
        private System.Windows.Forms.Button smazatButton;
    }
}
