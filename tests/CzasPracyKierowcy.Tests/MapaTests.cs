using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CzasPracyKierowcy.Tests
{
    public class MapaTests
    {
        private static Mapa otwartaMapa(TextBox odleglosc, string poczatek, string koniec)
        {
            Mapa mapa = new Mapa(odleglosc, 0, new Baza());
            mapa.Show();
            Pomocnik.pole<TextBox>(mapa, "textBox1").Text = poczatek;
            Pomocnik.pole<TextBox>(mapa, "textBox2").Text = koniec;
            return mapa;
        }

        [Fact]
        public void trasaPoWspolrzednychWpisujeOdlegloscIZapisujeMape()
        {
            TextBox odleglosc = new TextBox();
            Mapa mapa = otwartaMapa(odleglosc, "52.23;21.01", "50.06;19.94");

            Pomocnik.pole<Button>(mapa, "buttonWyznacz").PerformClick();

            Assert.InRange(double.Parse(odleglosc.Text), 250, 254);
            string plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Templates), "mapa.png");
            File.Delete(plik);
            mapa.Close();
            Assert.True(File.Exists(plik));
            Assert.False(mapa.Visible);
        }

        [Fact]
        public void nieznanaNazwaDajeKomunikatBledu()
        {
            TextBox odleglosc = new TextBox();
            Mapa mapa = otwartaMapa(odleglosc, "Atlantyda", "Warszawa");

            Assert.Equal(1, Pomocnik.zamknijOkna(Pomocnik.pole<Button>(mapa, "buttonWyznacz").PerformClick));

            Assert.Equal("", odleglosc.Text);
            mapa.Dispose();
        }
    }
}
