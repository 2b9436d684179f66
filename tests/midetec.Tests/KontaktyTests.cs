/*
 * Drives the program's settings and contact handling through its forms and through
 * ISpravaKontaktu, then reads PublikDb back with SQL through Prostredi.Dotaz to check what was
 * stored. A test sets up its answers to a dialog with Ui.Odpovez before the click or handler call
 * that opens that dialog, so the answer is ready when the form appears. Database checks placed
 * after the Ui.Spust block run once the UI work has finished. Every test is in the xUnit
 * collection "Program", so xUnit runs them one after another rather than in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using midetec.Interface;
using midetec.Model;
using midetec.View;
using Xunit;

namespace midetec.Tests
{
    /// <summary>
    /// Settings and contacts, stored in PublikDb.
    /// </summary>
    [Collection("Program")]
    public class KontaktyTests
    {
        private static ISpravaKontaktu Kontakty(Okno okno)
        {
            return Ui.Pole<ISpravaKontaktu>(okno, "ikontakt");
        }

        private static Kontakt Kontakt(string email, params string[] druhy)
        {
            return new Kontakt { Email = email, Firma = "Firma " + email, Odebira = new List<string>(druhy) };
        }

        /// <summary>
        /// Counts stored contacts with exactly this e-mail; the count comes back as a long, so the
        /// tests compare it with 0L or 1L.
        /// </summary>
        private static long Pocet(string email)
        {
            return (long)Prostredi.Dotaz("SELECT COUNT(*) FROM Kontakty WHERE email = '" + email + "'");
        }

        /// <summary>
        /// Counts the Odebira rows joined to the contact with this e-mail, which is the number of
        /// kinds of print that contact subscribes to.
        /// </summary>
        private static long PocetDruhu(string email)
        {
            return (long)Prostredi.Dotaz("SELECT COUNT(*) FROM Odebira o JOIN Kontakty k ON o.idKontakt = k.IdKontakt WHERE k.email = '" + email + "'");
        }

        [Fact]
        public void NastaveniSeUlozi()
        {
            Ui.Spust(() =>
            {
                Okno okno = new Okno();
                Ui.Odpovez<SetingsForm>(d =>
                {
                    Ui.Pole<TextBox>(d, "smtpTextBox").Text = "127.0.0.1";
                    Ui.Pole<TextBox>(d, "portTextBox").Text = "2525";
                    Ui.Pole<TextBox>(d, "emailTextBox").Text = "publikace@midetec.cz";
                    Ui.Pole<TextBox>(d, "nazevTextBox").Text = "Midetec";
                    Ui.Pole<CheckBox>(d, "AntialiasingCheckBox").Checked = true;
                    d.DialogResult = DialogResult.OK;
                });
                okno.Klik("nastaveniToolStripMenuItem");
                Assert.True(Ui.Pole<ISpravaNastaveni>(okno, "inastaveni").isAntialiasing());
            });
            Assert.Equal("127.0.0.1", Prostredi.Dotaz("SELECT smtp FROM Nastaveni WHERE idNastaveni = 1"));
            Assert.Equal("2525", Prostredi.Dotaz("SELECT portSmtp FROM Nastaveni WHERE idNastaveni = 1"));
            Assert.Equal("Midetec", Prostredi.Dotaz("SELECT NazevOdesilatelSmtp FROM Nastaveni WHERE idNastaveni = 1"));
            // The Antialiasing flag is stored as an integer, so a checked box reads back as 1L.
            Assert.Equal(1L, Prostredi.Dotaz("SELECT Antialiasing FROM Nastaveni WHERE idNastaveni = 1"));
        }

        [Fact]
        public void NovyKontaktSeDvemaDruhy()
        {
            Ui.Spust(() =>
            {
                Okno okno = new Okno();
                Ui.Odpovez<KontaktForm>(d =>
                {
                    Ui.Pole<TextBox>(d, "emailTextBox").Text = "jana.nova@firma.cz";
                    Ui.Pole<TextBox>(d, "jmenoKlienttextBox").Text = "Jana";
                    Ui.Pole<TextBox>(d, "prijmeniKlientTextBox").Text = "Nová";
                    CheckedListBox druhy = Ui.Pole<CheckedListBox>(d, "druhTiskovinCheckedListBox");
                    // The dialog offers four kinds of print, and two of them are ticked by their
                    // names.
                    Assert.Equal(4, druhy.Items.Count);
                    druhy.SetItemChecked(druhy.Items.IndexOf("Leták"), true);
                    druhy.SetItemChecked(druhy.Items.IndexOf("Katalog"), true);
                    d.DialogResult = DialogResult.OK;
                });
                okno.Klik("novyKontaktToolStripMenuItem");
            });
            Assert.Equal(1L, Pocet("jana.nova@firma.cz"));
            // The names are sorted in the subquery, so the joined text has a fixed order: Katalog
            // comes before Leták.
            Assert.Equal("Katalog,Leták", Prostredi.Dotaz("SELECT group_concat(d.nazev, ',') FROM (SELECT d.nazev FROM Odebira o JOIN Kontakty k ON o.idKontakt = k.IdKontakt JOIN DruhTiskovin d ON d.idDruh = o.idDruh WHERE k.email = 'jana.nova@firma.cz' ORDER BY d.nazev) d"));
        }

        [Fact]
        public void EmailSeOverujeAZnamyEmailSePozna()
        {
            Ui.Spust(() =>
            {
                ISpravaKontaktu kontakty = Kontakty(new Okno());
                Assert.True(kontakty.IsValidEmail("a.b-c@firma.example.cz"));
                Assert.False(kontakty.IsValidEmail("bez-zavinace.cz"));
                // Two dots in a row make an e-mail invalid, even though it has an @ and a domain.
                Assert.False(kontakty.IsValidEmail("dve..tecky@firma.cz"));
                Assert.False(kontakty.IsExistEmail("overeni@firma.cz"));
                kontakty.AddKontakt(Kontakt("overeni@firma.cz"));
                Assert.True(kontakty.IsExistEmail("overeni@firma.cz"));
                // An e-mail containing an apostrophe must give false, the same as any other
                // unknown address, rather than failing the lookup.
                Assert.False(kontakty.IsExistEmail("o'neil@firma.cz"));
            });
        }

        [Fact]
        public void ChybaDatabazeSeOhlasi()
        {
            Ui.Spust(() =>
            {
                ISpravaKontaktu kontakty = Kontakty(new Okno());
                // PublikDb refuses a contact without an e-mail.
                Assert.Throws<SqlCeException>(() => kontakty.AddKontakt(Kontakt("")));
                kontakty.AddKontakt(Kontakt("chyba@firma.cz"));
                int id = Convert.ToInt32(Prostredi.Dotaz("SELECT IdKontakt FROM Kontakty WHERE email = 'chyba@firma.cz'"));
                // Setting an empty e-mail on an existing contact also fails with the database's
                // error instead of being saved.
                Assert.Throws<SqlCeException>(() => kontakty.UpdateKontakt(new Kontakt { IdKontakt = id, Email = "" }));
            });
            // The failed update left the contact in place, still stored once under its old e-mail.
            Assert.Equal(1L, Pocet("chyba@firma.cz"));
        }

        [Fact]
        public void SeznamKontaktuUpraviASmaze()
        {
            Ui.Spust(() =>
            {
                Okno okno = new Okno();
                Kontakty(okno).AddKontakt(Kontakt("jiny@firma.cz"));
                Kontakty(okno).AddKontakt(Kontakt("petr@firma.cz", "Leták", "Katalog"));
                // Selects the row whose second column holds the e-mail and makes it the current
                // row. DoEvents lets the grid's pending events run, so the kinds grid below
                // follows the new row.
                Action<KontaktSeznamForm, string> vyber = (seznam, email) =>
                {
                    DataGridView grid = Ui.Pole<DataGridView>(seznam, "kontaktySeznamDataGridView");
                    foreach (DataGridViewRow radek in grid.Rows)
                        if (email.Equals(radek.Cells[1].Value))
                        {
                            grid.CurrentCell = radek.Cells[1];
                            radek.Selected = true;
                        }
                    Application.DoEvents();
                };
                Ui.Odpovez<KontaktSeznamForm>(seznam =>
                {
                    vyber(seznam, "petr@firma.cz");
                    // With another row selected as well, the current row, whose kinds are shown,
                    // is the one edited.
                    Ui.Pole<DataGridView>(seznam, "kontaktySeznamDataGridView").Rows[0].Selected = true;
                    // Both of petr's kinds are listed, which shows that the kinds grid follows the
                    // current row.
                    Assert.Equal(2, Ui.Pole<DataGridView>(seznam, "tiskovinySeznamDataGridView").Rows.Count);
                    bool hlaseno = false;
                    Ui.Odpovez<KontaktForm>(d =>
                    {
                        Assert.Equal("petr@firma.cz", Ui.Pole<TextBox>(d, "emailTextBox").Text);
                        // Another contact's e-mail is refused and the dialog stays open.
                        Ui.Pole<TextBox>(d, "emailTextBox").Text = "jiny@firma.cz";
                        Ui.Odpovez(f => f.GetType().Name == "MessageBoxForm", f =>
                        {
                            hlaseno = true;
                            f.DialogResult = DialogResult.OK;
                            Ui.Odpovez<KontaktForm>(opet =>
                            {
                                Ui.Pole<TextBox>(opet, "emailTextBox").Text = "petr.novak@firma.cz";
                                opet.DialogResult = DialogResult.OK;
                            });
                        });
                        // Katalog is unticked before the first OK, and the change survives the
                        // refused attempt, leaving one kind (checked below).
                        CheckedListBox druhy = Ui.Pole<CheckedListBox>(d, "druhTiskovinCheckedListBox");
                        druhy.SetItemChecked(druhy.Items.IndexOf("Katalog"), false);
                        d.DialogResult = DialogResult.OK;
                    });
                    Ui.Volej(seznam, "upravitToolStripMenuItem_Click", seznam, EventArgs.Empty);
                    Assert.True(hlaseno);
                    // The refused e-mail did not touch the other contact. Petr's row was renamed
                    // rather than added again.
                    Assert.Equal(1L, Pocet("jiny@firma.cz"));
                    Assert.Equal(0L, Pocet("petr@firma.cz"));
                    Assert.Equal(1L, PocetDruhu("petr.novak@firma.cz"));

                    vyber(seznam, "petr.novak@firma.cz");
                    // Answers Yes to the deletion question that the delete handler asks.
                    Ui.OdpovezHlasce(DialogResult.Yes);
                    Ui.Volej(seznam, "smazatToolStripMenuItem_Click", seznam, EventArgs.Empty);
                    seznam.Close();
                });
                okno.Klik("seznamKontaktuToolStripMenuItem");
            });
            Assert.Equal(0L, Pocet("petr.novak@firma.cz"));
            // No Odebira row is left pointing at a missing contact, so deleting a contact removed
            // its kinds too.
            Assert.Equal(0L, (long)Prostredi.Dotaz("SELECT COUNT(*) FROM Odebira WHERE idKontakt NOT IN (SELECT IdKontakt FROM Kontakty)"));
        }

        [Theory]
        [InlineData("Xml", "xml")]
        [InlineData("Csv", "csv")]
        public void KontaktySeExportujiAImportuji(string format, string pripona)
        {
            string email = "eva." + pripona + "@firma.cz";
            string soubor = Path.Combine(Prostredi.Slozka, "kontakty." + pripona);
            Ui.Spust(() =>
            {
                Okno okno = new Okno();
                ISpravaKontaktu kontakty = Kontakty(okno);
                Kontakt kontakt = Kontakt(email, "Brožura", "Pozvánka");
                // A company name with quotes and a comma checks that the text is escaped when
                // exported and read back whole on import.
                kontakt.Firma = "Tiskárna \"Alfa\", s.r.o.";
                kontakty.AddKontakt(kontakt);
                okno.Soubor = soubor;
                okno.Klik("export" + format + "ToolStripMenuItem");
                // The contact is deleted after the export, so the import below must re-create it
                // from the file alone.
                kontakty.DeleteKontakt(Convert.ToInt32(Prostredi.Dotaz("SELECT IdKontakt FROM Kontakty WHERE email = '" + email + "'")));
                Assert.Equal(0L, Pocet(email));

                // The import's report box is answered with OK.
                Ui.OdpovezHlasce(DialogResult.OK);
                okno.Klik("import" + format + "ToolStripMenuItem");
                Assert.Equal(1L, Pocet(email));
                Assert.Equal(2L, PocetDruhu(email));
                Assert.Equal("Tiskárna \"Alfa\", s.r.o.", Prostredi.Dotaz("SELECT firma FROM Kontakty WHERE email = '" + email + "'"));

                // A second import reports the known e-mails and adds nothing.
                string hlaska = format == "Xml" ? kontakty.DeserealizaceXML(soubor) : kontakty.ImportCSV(soubor);
                Assert.StartsWith("Import proběhl úspěšně!", hlaska);
                Assert.Contains(email, hlaska);
                Assert.Equal(1L, Pocet(email));
            });
        }

        [Fact]
        public void ChybnyCsvNeimportujeNic()
        {
            string soubor = Path.Combine(Prostredi.Slozka, "chybny.csv");
            // The second line has only two fields, too few for a contact, even though the first
            // line is complete.
            File.WriteAllText(soubor, "dobry@firma.cz,Jan,Dobrý,Neznámé,Leták\r\nkratky@firma.cz,Jan\r\n");
            string bezEmailu = Path.Combine(Prostredi.Slozka, "bez-emailu.csv");
            // Here the second line has every field but an empty e-mail, which the database
            // refuses.
            File.WriteAllText(bezEmailu, "dobry@firma.cz,Jan,Dobrý,Neznámé,Leták\r\n,Jan,Bez,Neznámé\r\n");
            Ui.Spust(() =>
            {
                string hlaska = Kontakty(new Okno()).ImportCSV(soubor);
                Assert.StartsWith("Kontakty nebyly iportovány", hlaska);
                // A database error in the batch is reported too, and rolls back the whole batch.
                Assert.StartsWith("Kontakty nebyly iportovány", Kontakty(new Okno()).ImportCSV(bezEmailu));
            });
            // The first line was valid, yet nothing was stored: each failing file is rejected as a
            // whole.
            Assert.Equal(0L, Pocet("dobry@firma.cz"));
        }
    }
}
