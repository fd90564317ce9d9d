/*
 * xUnit tests that open a real Mapa window with a new Baza, fill its start and end boxes and press
 * its buttons. Controls are reached by field name through Pomocnik.pole. Each test checks the
 * distance box, the saved map image or the markers left on the map's overlays.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Xunit;

namespace CzasPracyKierowcy.Tests
{
    public class MapaTests
    {
        private static Mapa otwartaMapa(TextBox odleglosc, string poczatek, string koniec, int dostawca = 0)
        {
            Mapa mapa = new Mapa(odleglosc, dostawca, new Baza());
            // The window is shown before the boxes are set, so its load-time setup has already run
            // when the text arrives.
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

            // The route between the two coordinate pairs must give a distance between 250 and 254,
            // written back into the box passed in.
            Assert.InRange(double.Parse(odleglosc.Text), 250, 254);
            string plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Templates), "mapa.png");
            // The image is deleted first, so the next assertion proves that Close wrote it.
            // Visible being false shows that closing only hides the window.
            File.Delete(plik);
            mapa.Close();
            Assert.True(File.Exists(plik));
            Assert.False(mapa.Visible);
        }

        [Fact]
        public void usuniecieZnacznikaUsuwaJedenPunktDodatkowy()
        {
            Mapa mapa = otwartaMapa(new TextBox(), "52.23;21.01", "50.06;19.94");
            Pomocnik.pole<Button>(mapa, "buttonWyznacz").PerformClick();
            // Two extra stops beside the route's start; the menu acts at the last cursor position.
            Pomocnik.pole<ToolStripStatusLabel>(mapa, "toolStripStatusLabel4").Text = "Współrzędne kursora: 52.3; 21.1";
            ContextMenuStrip menu = Pomocnik.pole<ContextMenuStrip>(mapa, "CMS");
            // The last entry under the third menu item is clicked twice, adding two extra points
            // at the cursor position set above.
            ToolStripItem inny = ((ToolStripMenuItem)menu.Items[2]).DropDownItems.Cast<ToolStripItem>().Last();
            inny.PerformClick();
            inny.PerformClick();

            menu.Items["Usuń znacznik"].PerformClick();

            var nakladki = Pomocnik.pole<GMapControl>(mapa, "gMapControl1").Overlays;
            Assert.All(nakladki.Single(o => o.Id == "droga").Markers, m => Assert.True(m.IsVisible));
            // The first extra marker is hidden and the second stays visible, so deletion affects
            // exactly one point and never the route's own markers.
            Assert.Equal(new[] { false, true }, nakladki.Where(o => o.Id != "droga").Select(o => o.Markers.Single().IsVisible));
            mapa.Dispose();
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void nieznanaNazwaDajeKomunikatBledu(int dostawca)
        {
            TextBox odleglosc = new TextBox();
            Mapa mapa = otwartaMapa(odleglosc, "Atlantyda", "Warszawa", dostawca);

            // For both providers, pressing the button must raise exactly one dialog, which
            // zamknijOkna closes and counts, and the distance box must stay empty.
            Assert.Equal(1, Pomocnik.zamknijOkna(Pomocnik.pole<Button>(mapa, "buttonWyznacz").PerformClick));

            Assert.Equal("", odleglosc.Text);
            mapa.Dispose();
        }
    }
}
