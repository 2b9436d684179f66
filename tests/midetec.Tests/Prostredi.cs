using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace midetec.Tests
{
    /// <summary>
    /// What every test runs on: a fresh PublikDb.sdf from the schema script in a temporary folder
    /// (AppDomain "DataDirectory"), the stand-in server (stubs/Server) on 127.0.0.1:18790 and a
    /// local SMTP server on 127.0.0.1:2525 that keeps each message as a file.
    /// </summary>
    public class Prostredi : IDisposable
    {
        public static readonly string Slozka = Path.Combine(Path.GetTempPath(), "midetec-testy-" + Guid.NewGuid().ToString("N"));
        public static readonly string Prispevky = Path.Combine(Slozka, "prispevky");
        public static readonly string Posta = Path.Combine(Slozka, "posta");
        private readonly Process server;
        private readonly Process smtp;

        public Prostredi()
        {
            Directory.CreateDirectory(Slozka);
            string db = Path.Combine(Slozka, "PublikDb.sdf");
            using (SqliteConnection spojeni = new SqliteConnection("Data Source=" + db))
            {
                spojeni.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublikDb.sql")), spojeni).ExecuteNonQuery();
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", Slozka);
            server = Spust("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInServer.exe") + "\" 18790 \"" + Prispevky + "\"", 18790);
            smtp = Spust("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox \"" + Posta + "\"", 2525);
        }

        private static Process Spust(string program, string argumenty, int port)
        {
            Process proces = Process.Start(new ProcessStartInfo(program, argumenty) { UseShellExecute = false, RedirectStandardOutput = true });
            proces.OutputDataReceived += (s, e) => { };
            proces.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return proces;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException(program + " did not start");
        }

        public static object Dotaz(string sql)
        {
            using (SqliteConnection spojeni = new SqliteConnection("Data Source=" + Path.Combine(Slozka, "PublikDb.sdf")))
            {
                spojeni.Open();
                return new SqliteCommand(sql, spojeni).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            server.Kill();
            smtp.Kill();
            server.WaitForExit();
            smtp.WaitForExit();
            Directory.Delete(Slozka, true);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramKolekce : ICollectionFixture<Prostredi>
    {
    }

    /// <summary>
    /// One UI thread for all forms, as in the running program, and ways to reach the private
    /// members of forms and to answer their modal dialogs.
    /// </summary>
    public static class Ui
    {
        private static readonly Control vlakno;
        private static Exception chyba;

        static Ui()
        {
            ManualResetEvent hotovo = new ManualResetEvent(false);
            Control ovladac = null;
            Thread t = new Thread(() =>
            {
                ovladac = new Control();
                ovladac.CreateControl();
                IntPtr h = ovladac.Handle;
                hotovo.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            hotovo.WaitOne();
            vlakno = ovladac;
        }

        /// <summary>
        /// Runs on the UI thread; a dialog nobody answers fails the test instead of hanging it.
        /// </summary>
        public static T Spust<T>(Func<T> akce)
        {
            if (!vlakno.InvokeRequired)
                return akce();
            chyba = null;
            IAsyncResult vysledek = vlakno.BeginInvoke(akce);
            if (!vysledek.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the UI thread did not finish: an unanswered dialog?");
            T hodnota = (T)vlakno.EndInvoke(vysledek);
            if (chyba != null)
                throw chyba;
            return hodnota;
        }

        public static void Spust(Action akce)
        {
            Spust<object>(() => { akce(); return null; });
        }

        /// <summary>
        /// The next modal form of type T that opens is handed to the answer (on the UI thread).
        /// </summary>
        public static void Odpovez<T>(Action<T> odpoved) where T : Form
        {
            Odpovez(f => f is T, f => odpoved((T)f));
        }

        public static void Odpovez(Func<Form, bool> ktery, Action<Form> odpoved)
        {
            System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer { Interval = 50 };
            casovac.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && ktery(f))
                    {
                        casovac.Stop();
                        casovac.Dispose();
                        try
                        {
                            odpoved(f);
                        }
                        catch (Exception ex)
                        {
                            // A failed answer closes the dialog; Spust then throws the failure.
                            chyba = chyba ?? ex;
                            f.DialogResult = DialogResult.Cancel;
                        }
                        return;
                    }
                }
            };
            casovac.Start();
        }

        /// <summary>
        /// Answers the next message box (Hlaska) with the given button.
        /// </summary>
        public static void OdpovezHlasce(DialogResult tlacitko)
        {
            Odpovez(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = tlacitko);
        }

        private const BindingFlags Clenove = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static T Pole<T>(object objekt, string nazev)
        {
            Type typ = objekt.GetType();
            while (typ.GetField(nazev, Clenove) == null)
                typ = typ.BaseType;
            return (T)typ.GetField(nazev, Clenove).GetValue(objekt);
        }

        public static object Volej(object objekt, string nazev, params object[] argumenty)
        {
            Type typ = objekt.GetType();
            while (typ.GetMethod(nazev, Clenove) == null)
                typ = typ.BaseType;
            try
            {
                return typ.GetMethod(nazev, Clenove).Invoke(objekt, argumenty);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    /// <summary>
    /// The main window as Program.Main starts it; only the operating system's file dialog is
    /// answered with the file the test names.
    /// </summary>
    public class Okno : MainForm
    {
        public string Soubor;

        protected override string VyberSoubor(FileDialog dialog, string filtr)
        {
            dialog.Dispose();
            return Soubor;
        }

        public void Klik(string polozka)
        {
            Ui.Volej(this, polozka + "_Click", this, EventArgs.Empty);
        }

        public void Mys(string udalost, int x, int y)
        {
            Ui.Volej(this, "platno_" + udalost, this, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }
    }
}
