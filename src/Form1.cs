/*
 * Collects the trip data, the driver's time limits in minutes and a grid of extra activities, and
 * writes a PDF plan from them. The grid reaches the store only through zatwierdzOkresy, which runs
 * before the map opens, before a report is built and when the window closes. A non-number in the
 * grid stops each of these three steps. The single map window is kept in a field, and generuj
 * reads that field to decide whether the report gets a map page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CzasPracyKierowcy
{
    public partial class Form1 : Form
    {
        private ObslugaTextBox obsluga = new ObslugaTextBox();
        private MessageBox msg = new MessageBox();
        private Baza baza = new Baza();
        private Mapa mapa;
        /// <summary>
        /// Filled in the constructor. tbMinuty_TextChanged looks up its sender here, so any box
        /// wired to that handler must be a key, or the indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<TextBox, Label> etykiety;

        public Form1()
        {
            InitializeComponent();
            // Hours 0 to 23 are added as "0:00" to "23:00". The index therefore equals the hour,
            // so index 8 below selects 8:00 and index 16 selects 16:00.
            for (int i = 0; i < 24; i++)
            {
                this.cbOdbiorcaOd.Items.Add(i + ":00");
                this.cbOdbiorcaDo.Items.Add(i + ":00");
            }
            this.cbDzien.SelectedIndex = 0;
            this.cbOdbiorcaOd.SelectedIndex = 8;
            this.cbOdbiorcaDo.SelectedIndex = 16;
            // Each stored row's ItemArray is added as grid cells. zatwierdzOkresy writes rows back
            // in the order name, minutes, km, cyclic, counted, so the grid columns must keep that
            // order.
            foreach (DataRow wiersz in baza.zwrocWierszeOkresow())
            {
                this.dgvOkresy.Rows.Add(wiersz.ItemArray);
            }
            // Each minute box keeps its label in the form "min  (x godz y min)".
            etykiety = new Dictionary<TextBox, Label> {
                { tbMaksymalnyCzasWCiagu, lblMaksymalnyCzasWCiagu }, { tbCzasPrzerw, lblCzasPrzerw },
                { tbDziennyOdpoczynek, lblDziennyOdpoczynek }, { tbOdpoczynekDziennyDlaDwoch, lblOdpoczynekDziennyDlaDwoch },
                { tbMaksymalnyDziennyCzasJazdy, lblMaksymalnyDziennyCzasJazdy }, { tbDoba, lblDoba }, { tbDoba2, lblDoba2 },
                { tbMaksTydzien, lblMaksTydzien }, { tbOdpoczynekTydzien, lblOdpoczynekTydzien },
                { tbPrzerwaPracowniczaPo, lblPrzerwaPracowniczaPo }, { tbDlugoscPrzerwyPracowniczej, lblDlugoscPrzerwyPracowniczej } };
            // Sets every label from the box's initial text, so the labels are correct before the
            // user edits anything.
            foreach (KeyValuePair<TextBox, Label> para in etykiety)
            {
                obsluga.przeliczNaGodziny(para.Key, para.Value);
            }
        }

        private void tbMinuty_KeyPress(object sender, KeyPressEventArgs e)
        {
            obsluga.sprawdzCzyZnakJestLiczba(e);
        }

        private void tbLiczbaWymierna_KeyPress(object sender, KeyPressEventArgs e)
        {
            obsluga.sprawdzCzyZnakJestLiczbaWymierna(e);
        }

        private void tbMinuty_TextChanged(object sender, EventArgs e)
        {
            obsluga.przeliczNaGodziny((TextBox)sender, etykiety[(TextBox)sender]);
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog okno = new OpenFileDialog())
            {
                okno.Filter = "Obrazek PNG (*.png)|*.png";
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    // Only the path is kept here. generuj checks that the file exists.
                    this.tbLogo.Text = okno.FileName;
                }
            }
        }

        private void btnMapa_Click(object sender, EventArgs e)
        {
            // One map window is kept for the whole run; its closing only hides it.
            if (!zatwierdzOkresy())
            {
                return;
            }
            if (this.mapa == null)
            {
                // The map gets tbOdleglosc so that a computed route can write its distance back
                // into this form.
                this.mapa = new Mapa(this.tbOdleglosc, 0, baza);
            }
            this.mapa.Show();
        }

        private void btnGeneruj_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog okno = new SaveFileDialog())
            {
                okno.Filter = "Dokument PDF (*.pdf)|*.pdf";
                okno.FileName = "Kalkulacja.pdf";
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    generuj(okno.FileName);
                }
            }
        }

        /// <summary>
        /// Sprawdza wpisane dane i zapisuje raport PDF w podanym pliku.
        /// </summary>
        /// <param name="sciezka">Ścieżka zapisu pliku pdf</param>
        internal void generuj(string sciezka)
        {
            try
            {
                // Commits the grid first, so the rows read below from the store include the user's
                // latest edits.
                if (!zatwierdzOkresy())
                {
                    return;
                }
                double odleglosc, predkosc;
                TextBox[] limity = { tbMaksymalnyCzasWCiagu, tbCzasPrzerw, tbDziennyOdpoczynek, tbOdpoczynekDziennyDlaDwoch,
                                     tbMaksymalnyDziennyCzasJazdy, tbDoba, tbDoba2, tbMaksTydzien, tbOdpoczynekTydzien,
                                     tbPrzerwaPracowniczaPo, tbDlugoscPrzerwyPracowniczej };
                // The array follows the order of limity, but the PDF call below takes the values
                // in a different order: minuty[4] comes right after minuty[2], and minuty[3] comes
                // after minuty[8]. Adding a box to limity means rechecking every index.
                int[] minuty = limity.Select(tb => obsluga.sprawdzCzyInt(tb)).ToArray();
                // PDF cannot plan with a zero distance, speed or limit.
                if (!double.TryParse(tbOdleglosc.Text, out odleglosc) || odleglosc <= 0
                    || !double.TryParse(tbPredkosc.Text, out predkosc) || predkosc <= 0
                    || minuty.Any(m => m <= 0))
                {
                    msg.error("Odległość do celu, średnia prędkość i wszystkie czasy muszą być większe od zera.");
                    return;
                }
                // Fresh lists for each report: PDF appends the cyclic copies to them.
                List<DataRow> okresy = baza.zwrocWierszeOkresow();
                // A cyclic activity repeats every Km kilometres, so a step of 0 or less could
                // never move forward along the route. The casts assume the store's columns are
                // bool and double.
                if (okresy.Any(w => (bool)w["Cykliczna"] && (double)w["Km"] <= 0))
                {
                    msg.error("Czynność cykliczna musi występować co więcej niż 0 km.");
                    return;
                }
                // File.Exists is false for an empty or missing path, so a blank logo box stops the
                // report here.
                if (!File.Exists(tbLogo.Text))
                {
                    msg.error("Wybierz plik PNG z logo na stronę tytułową.");
                    return;
                }
                // Closing the map window saves the snapshot that the report's map page shows.
                if (this.mapa != null)
                {
                    this.mapa.Close();
                }
                // The last argument is true only if the map window was ever opened; otherwise the
                // report is built without the map page.
                new PDF(tbLogo.Text, sciezka, okresy.Select(w => w["Nazwa"].ToString()).ToList(), okresy.Select(w => (int)w["Minuty"]).ToList(),
                        okresy.Select(w => (double)w["Km"]).ToList(), okresy.Select(w => (bool)w["Cykliczna"]).ToList(), okresy.Select(w => (bool)w["Wliczana"]).ToList(),
                        cbDzien.Text, tbGodzinaWyjazdu.Text, cbOdbiorcaOd.Text, cbOdbiorcaDo.Text,
                        minuty[0], minuty[1], minuty[2], minuty[4], odleglosc, predkosc, minuty[5], minuty[6], minuty[7], minuty[8], minuty[3],
                        chkUstawa.Checked, chkWliczac.Checked, minuty[9], minuty[10], this.mapa != null).generuj();
                msg.ok("Raport zapisano w pliku " + sciezka);
            }
            catch (Exception ex)
            {
                // Any exception from the checks or from building the PDF is shown as a message,
                // and no success message appears.
                msg.error(ex.Message);
            }
        }

        /// <summary>
        /// Kończy edycję tabeli dodatkowych czynności i przepisuje jej wiersze do bazy.
        /// </summary>
        /// <returns>Fałsz, gdy czas lub kilometr którejś czynności nie jest liczbą</returns>
        private bool zatwierdzOkresy()
        {
            // Commits the cell still being edited; without this, the value typed last would be
            // read as the old one.
            this.dgvOkresy.EndEdit();
            // Rows are collected first and the table is cleared only after every row parses, so a
            // bad row leaves the store as it was.
            List<object[]> wiersze = new List<object[]>();
            int minuty;
            double km;
            foreach (DataGridViewRow wiersz in this.dgvOkresy.Rows)
            {
                if (wiersz.IsNewRow)
                {
                    continue;
                }
                // Convert.ToString turns an empty cell into "", which fails TryParse, so an empty
                // time or km is rejected like text. Parsing uses the current culture's decimal
                // separator.
                if (!int.TryParse(Convert.ToString(wiersz.Cells[1].Value), out minuty) || !double.TryParse(Convert.ToString(wiersz.Cells[2].Value), out km))
                {
                    msg.error("Czas i kilometr każdej dodatkowej czynności muszą być liczbami.");
                    return false;
                }
                // An untouched check box holds null.
                wiersze.Add(new object[] { Convert.ToString(wiersz.Cells[0].Value), minuty, km, Equals(wiersz.Cells[3].Value, true), Equals(wiersz.Cells[4].Value, true) });
            }
            DataTable okresy = baza.zwrocOkresy();
            // The store's table is emptied and refilled in place, so deleted grid rows disappear
            // from it too.
            okresy.Clear();
            wiersze.ForEach(w => okresy.Rows.Add(w));
            return true;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A value that is not a number keeps the window open until it is corrected.
            e.Cancel = !zatwierdzOkresy();
            if (!e.Cancel)
            {
                // Saves only after a successful commit, so an invalid grid is never written.
                baza.zapisz();
            }
        }
    }
}
