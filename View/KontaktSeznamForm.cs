using System;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using midetec.Model;
using midetec.View;

namespace midetec.View
{
    partial class KontaktSeznamForm : Form
    {
        ISpravaKontaktu ikontakt = new SpravaKontaktu();

        public KontaktSeznamForm()
        {
            InitializeComponent();
        }

        //metoda pro získání kontaktu
        private Kontakt GetKontakt(DataGridView kontaktyDG,DataGridView tiskovinyDG)
        {
            Kontakt kontakt = new Kontakt();
            // Cells 0 to 4 of the current row are read as id, e-mail, firm, first name and surname,
            // the column order labelled in AktualizujDataGridView. The publication grid shows the
            // same current row. int.Parse throws if the hidden id cell does not hold a number.
            kontakt.IdKontakt = int.Parse( kontaktyDG.CurrentRow.Cells[0].Value.ToString());
            kontakt.Email = kontaktyDG.CurrentRow.Cells[1].Value.ToString();
            kontakt.Firma = kontaktyDG.CurrentRow.Cells[2].Value.ToString();
            kontakt.Jmeno = kontaktyDG.CurrentRow.Cells[3].Value.ToString();
            kontakt.Prijmeni = kontaktyDG.CurrentRow.Cells[4].Value.ToString();

            // Every row of the publication grid is taken as a subscription of this contact, using
            // the name in column 1.
            foreach (DataGridViewRow row in tiskovinyDG.Rows)
            {
                kontakt.Odebira.Add(row.Cells[1].Value.ToString());
            }
            return kontakt;
        }

        //metoda pro update datagridview
        private void AktualizujDataGridView()
        {
            
            // Index 0 binds the contacts grid and index 1 the publication grid, and the column
            // settings below rely on that.
            BindingSource[] sourceArray =  ikontakt.RefreshDataSet();
            tiskovinySeznamDataGridView.DataSource = sourceArray[1];
            kontaktySeznamDataGridView.DataSource = sourceArray[0];

            //nastaven dataguidview kontakty
            kontaktySeznamDataGridView.Columns[0].Visible = false;
            kontaktySeznamDataGridView.Columns[1].HeaderText = "E-mail";
            kontaktySeznamDataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            kontaktySeznamDataGridView.Columns[2].HeaderText = "Firma";
            kontaktySeznamDataGridView.Columns[3].HeaderText = "Jméno";
            kontaktySeznamDataGridView.Columns[4].HeaderText = "Přijmení";

            //nastavení datagridview tiskpviny
            tiskovinySeznamDataGridView.Columns[0].Visible = false;
            tiskovinySeznamDataGridView.Columns[1].HeaderText = "Název tiskoviny";
            tiskovinySeznamDataGridView.Columns[1].Width = 120;


        }

        //zobrazi context menu
        private void kontaktySeznamDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The menu is not attached to the grid, so it is opened here at the cursor and acts on
            // the current row.
            if (e.Button == MouseButtons.Right) kontaktyContextMenuStrip.Show(MousePosition);
        }

        //upravy zvoleneho kontaktu
        private void upravitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (KontaktForm kontaktForm = new KontaktForm())
                {
                    // The contact is set before ShowDialog so the dialog's Load fills in its
                    // fields. On close the dialog writes the edits back into this same object,
                    // which keeps IdKontakt.
                    kontaktForm.kontakt = GetKontakt(kontaktySeznamDataGridView, tiskovinySeznamDataGridView);
                    // Only Ulož returns OK. Storno leaves the database untouched.
                    if (kontaktForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ikontakt.UpdateKontakt(kontaktForm.kontakt);
                        AktualizujDataGridView();
                    }
                }

            }
            catch (Exception er)
            {

               Hlaska.HlaskaError(er.Message);
            }
        }

        private void KontaktSeznamForm_Load(object sender, EventArgs e)
        {
            try
            {
                AktualizujDataGridView();
            }
            catch (Exception er)
            {
                Hlaska.HlaskaError("Nastala chyba: " + er.Message);
            }
        }

        //smaze zvoleny kontakt
        private void smazatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Kontakt kontakt = GetKontakt(kontaktySeznamDataGridView, tiskovinySeznamDataGridView);
            // Only an explicit Yes deletes. The e-mail is shown so the user can see which contact
            // is meant.
            if (Hlaska.HlaskaQuestion("Opravdu chcete smazat kontakt? \r\n"+kontakt.Email) == DialogResult.Yes)
            {
                try
                {
                    ikontakt.DeleteKontakt(kontakt.IdKontakt);
                    AktualizujDataGridView();
                }
                catch (Exception er)
                {
                    Hlaska.HlaskaError(er.Message);
                }
            }
        }
    }

}
