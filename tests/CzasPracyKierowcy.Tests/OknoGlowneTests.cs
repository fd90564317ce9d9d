/*
 * Exercises the main window, its saved activity list and its key filters through xUnit. xUnit
 * builds a new instance for each test, so the constructor points XDG_CONFIG_HOME at a fresh
 * temporary folder, and Dispose clears the variable again. The variable is process-wide, and the
 * assembly's setting runs the tests one at a time. oknoZCzynnosciami fills a shown Form1 through
 * its private controls. The report tests call generuj inside zamknijOkna, which counts the modal
 * dialogs it closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CzasPracyKierowcy.Tests
{
    public class OknoGlowneTests : IDisposable
    {
        /// <summary>
        /// A new uniquely named folder is made for each test instance, and Dispose leaves it and
        /// its files in place.
        /// </summary>
        private readonly string katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public OknoGlowneTests()
        {
            // Baza keeps its file in the application data folder, which Mono takes from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", katalog);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
        }

        /// <summary>
        /// The first row is a 60-minute loading at 0 km. The second row takes the caller's text for
        /// minutes and kilometres and has its fourth cell set. The report shows that flag as
        /// "występuje co … km".
        /// </summary>
        private Form1 oknoZCzynnosciami(string minutyTankowania, string kmTankowania)
        {
            Form1 okno = new Form1();
            okno.Show();
            Pomocnik.pole<TextBox>(okno, "tbOdleglosc").Text = "500";
            Pomocnik.pole<TextBox>(okno, "tbLogo").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logo.png");
            // Typed cells hold strings and an untouched check box null, as under Mono.
            DataGridView tabela = Pomocnik.pole<DataGridView>(okno, "dgvOkresy");
            tabela.Rows.Add("Załadunek", "60", "0", null, true);
            tabela.Rows.Add("Tankowanie", minutyTankowania, kmTankowania, true, null);
            return okno;
        }

        [Fact]
        public void oknoGlowneGenerujeRaportZMapa()
        {
            Form1 okno = oknoZCzynnosciami("30", "200");
            Pomocnik.pole<Button>(okno, "btnMapa").PerformClick();
            string sciezka = Path.Combine(katalog, "raport.pdf");

            // Exactly one dialog is expected here and also for bad input below, so the count alone
            // does not tell success from failure; the PDF text does.
            Assert.Equal(1, Pomocnik.zamknijOkna(() => okno.generuj(sciezka)));

            string tekst = Pomocnik.tekstPdf(sciezka);
            Assert.Contains("1. Załadunek - czas trwania: 60 min", tekst);
            Assert.Contains("2. Tankowanie - czas trwania: 30 min, występuje co 200 km.", tekst);
            Assert.Contains("Mapa wykorzystana podczas planowania", tekst);

            // A row deleted in the grid is gone at the next start.
            Pomocnik.pole<DataGridView>(okno, "dgvOkresy").Rows.RemoveAt(0);
            okno.Close();
            DataGridView nastepna = Pomocnik.pole<DataGridView>(new Form1(), "dgvOkresy");
            // Reading back yields typed values: minutes as int 30, kilometres as double 200.0, and
            // the untouched null check box as false.
            Assert.Equal(new object[] { "Tankowanie", 30, 200.0, true, false }, nastepna.Rows.Cast<DataGridViewRow>().Where(w => !w.IsNewRow)
                         .SelectMany(w => w.Cells.Cast<DataGridViewCell>().Select(k => k.Value)));
        }

        /// <summary>
        /// A zero distance for the repeating refuelling, or minutes that are not a number, must
        /// leave no PDF at the path.
        /// </summary>
        [Theory]
        [InlineData("30", "0")]
        [InlineData("pół godziny", "200")]
        public void bledneCzynnosciNieDajaRaportu(string minutyTankowania, string kmTankowania)
        {
            Form1 okno = oknoZCzynnosciami(minutyTankowania, kmTankowania);
            string sciezka = Path.Combine(katalog, "raport.pdf");

            Assert.Equal(1, Pomocnik.zamknijOkna(() => okno.generuj(sciezka)));

            Assert.False(File.Exists(sciezka));
            okno.Dispose();
        }

        [Fact]
        public void bazaZapisujeCzynnosciDoNastepnegoUruchomienia()
        {
            Baza baza = new Baza();
            baza.zwrocOkresy().Rows.Add("Załadunek", 60, 0.0, false, true);
            baza.zwrocOkresy().Rows.Add("Tankowanie", 30, 500.5, true, false);
            baza.zapisz();

            Baza wczytana = new Baza();
            Assert.Equal(new[] { "Załadunek", "Tankowanie" }, wczytana.zwrocNazwyDodatkowychOkresow());
            // The second Baza reads the file the first wrote, and ItemArray keeps types, so 500.5
            // must come back as that double.
            Assert.Equal(new object[] { "Tankowanie", 30, 500.5, true, false }, wczytana.zwrocOkresy().Rows[1].ItemArray);
        }

        [Fact]
        public void filtryKlawiszyGodzinyICalkowite()
        {
            ObslugaTextBox obsluga = new ObslugaTextBox();
            Func<char, bool, bool> przepuszcza = (znak, wymierna) =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(znak);
                if (wymierna) obsluga.sprawdzCzyZnakJestLiczbaWymierna(e); else obsluga.sprawdzCzyZnakJestLiczba(e);
                return !e.Handled;
            };
            // Digits and backspace pass the integer filter, while the rational filter also passes
            // both ',' and '.'.
            Assert.Equal(new[] { true, true, false, false }, new[] { przepuszcza('7', false), przepuszcza('\b', false), przepuszcza(',', false), przepuszcza('a', false) });
            Assert.Equal(new[] { true, true, false }, new[] { przepuszcza(',', true), przepuszcza('.', true), przepuszcza('a', true) });

            TextBox tb = new TextBox();
            Label label = new Label();
            tb.Text = "135";
            // 135 minutes is 2 × 60 + 15. A value of 120 drops the zero minutes, and an empty box
            // leaves only the unit.
            obsluga.przeliczNaGodziny(tb, label);
            Assert.Equal("min  (2 godz 15 min)", label.Text);
            tb.Text = "120";
            obsluga.przeliczNaGodziny(tb, label);
            Assert.Equal("min  (2 godz)", label.Text);
            tb.Text = "";
            obsluga.przeliczNaGodziny(tb, label);
            Assert.Equal("min", label.Text);

            tb.Text = "12.5";
            // Text that is not a whole number makes sprawdzCzyInt return 0 and rewrite the box to
            // "0".
            Assert.Equal(0, obsluga.sprawdzCzyInt(tb));
            Assert.Equal("0", tb.Text);
        }
    }
}
