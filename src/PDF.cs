/*
 * Builds a PDF plan of a truck run to a destination, first for one driver and then for two drivers
 * who take turns at the wheel. The constructor stores the parameters and expands repeating extra
 * activities into one entry per occurrence. generuj then adds a title page, the assumptions, both
 * simulated schedules and an optional map, and renders the file. Each schedule is a loop:
 * podejmijDecyzjeCoZrobic stores an activity code on each Kierowca, a dispatcher calls the
 * matching planning method, and those methods write rows into a Tabela while they advance a shared
 * Plan clock and the drivers' counters, until sprawdzCzyZakonczono reports the destination
 * reached. Remaining activity durations and handled flags are fields shared by both runs, so
 * generuj resets them between the runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;


namespace CzasPracyKierowcy
{
    /// <summary>
    /// Holds every planning parameter as a field and runs two simulations over them. Most fields
    /// are inputs that are only read, but czasOkresow, obsluzone, czasPrzerw, skrocCzasPrzerwy,
    /// doba and dziennyOdpoczynek change while planning.
    /// </summary>
    class PDF
    {
        #region DECLARATIONS

        /// <summary>
        /// Path of the title-page image, passed straight to MigraDoc's AddImage.
        /// </summary>
        private string lokalizacjapng;
        /// <summary>
        /// Output path used by PdfDocument.Save at the end of generuj.
        /// </summary>
        private string sciezka;
        /// <summary>
        /// These lists are indexed by activity number. nazwyOkresow, czasOkresow,
        /// wystepowanieOkresow and wliczaSie grow together when repeating entries are expanded, so
        /// index i names the same activity in each of them.
        /// </summary>
        private List<string> nazwyOkresow;
        /// <summary>
        /// Durations in minutes. wykonajCzynnosc lowers an entry when only part of an activity
        /// fits, so generuj keeps a copy and restores it for the two-driver run.
        /// </summary>
        private List<int> czasOkresow;
        /// <summary>
        /// Kilometre at which each activity happens. For a repeating source entry this is the
        /// interval, and its added copies hold the multiples of it.
        /// </summary>
        private List<double> wystepowanieOkresow;
        /// <summary>
        /// This list is not expanded with the others, so its Count stays the number of activities
        /// that were entered; dodajZalozenia relies on that to list only those.
        /// </summary>
        private List<bool> cyklicznoscOkresow;
        private List<bool> wliczaSie;
        /// <summary>
        /// One handled flag per expanded activity, built after the expansion.
        /// podejmijDecyzjeCoZrobic skips handled entries, and sprawdzCzyZakonczono keeps planning
        /// while one at the destination is unhandled.
        /// </summary>
        private List<bool> obsluzone;
        /// <summary>
        /// Polish weekday name, turned into 0 to 6 by dzienPoczatkowyToInt and printed lower-cased
        /// in the assumptions.
        /// </summary>
        private string dzienWyjazdu;
        private string godzinaWyjazdu;
        /// <summary>
        /// Receiver hours as text. The code removes ":00" and parses the rest as an integer hour,
        /// so only whole-hour values like "8:00" parse. Equal strings mean the receiver is open all
        /// day.
        /// </summary>
        private string odbiorcaCzynnyOd;
        private string odbiorcaCzynnyDo;
        /// <summary>
        /// Times in this group are minutes, as the assumptions page prints them; odlegloscDoCelu is
        /// in km and sredniaPredkosc in km/h.
        /// </summary>
        private double maksymalnyCzasWCiagu;
        private double czasPrzerw;
        private double dziennyOdpoczynek;
        private double maksymalnyDziennyCzasJazdy;
        private double odlegloscDoCelu;
        private double sredniaPredkosc;
        /// <summary>
        /// doba is the day length the planning reads. generuj overwrites it with doba2 before the
        /// two-driver run, and it overwrites dziennyOdpoczynek with odpoczynekDziennyDlaDwoch in
        /// the same way.
        /// </summary>
        private int doba2;
        private int doba;
        private int odpoczynekDziennyDlaDwoch;
        private int maksTydzien;
        private int odpoczynekTydzien;
        private int przerwaPracowniczaPo;
        private int dlugoscPrzerwyPracowniczej;
        /// <summary>
        /// True while czasPrzerw is 15 minutes shorter after a rest under the working-time act. A
        /// short, daily or weekly rest clears it and restores the 15 minutes.
        /// </summary>
        private bool skrocCzasPrzerwy;
        private bool ustawaOCzasiePracy;
        /// <summary>
        /// Holds the constructor's wliczacOkresy. czynnosc reads it to decide whether an activity
        /// with wliczaSie false still adds to the driver's working time.
        /// </summary>
        private bool wliczac;
        /// <summary>
        /// Whether generuj appends the map section.
        /// </summary>
        private bool mapa;

        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="lokalizacjapng">Lokalizacja pliku png z logo przeznaczonego na tytuł</param>
        /// <param name="sciezka">Scieżka zapisu pliku pdf</param>
        /// <param name="nazwyOkresow">Nazwy okresów dodatkowych czynności</param>
        /// <param name="czasOkresow">Czasy dodatkowych czynności</param>
        /// <param name="wystepowanieOkresow">Od którego km pojawiają się dodatkowe czynności</param>
        /// <param name="cyklicznoscOkresow">Czy dodatkowe czynności powtarzają się w sposób cykliczny</param>
        /// <param name="wliczaSie">Czy czynność wlicza się do czasu prowadzenia pojazdu</param>
        /// <param name="dzien">Dzień wyjazdu</param>
        /// <param name="godzinaWyjazdu">Godzina wyjazdu</param>
        /// <param name="odbiorcaCzynnyOd">Godzina rozpoczęcia pracy przez odbiorcę</param>
        /// <param name="odbiorcaCzynnyDo">Godzina zakończenia pracy przez odbiorcę</param>
        /// <param name="maksymalnyCzasWCiagu">Maksymalny czas jazdy jednego kierowcy w ciągu bez przerwy(w minutach)</param>
        /// <param name="czasPrzerw">Czas trwania przerwy</param>
        /// <param name="dziennyOdpoczynek">Czas trwania dziennego odpoczynku dla jednego kierowcy</param>
        /// <param name="maksymalnyDziennyCzasJazdy">Maksymalny czas jazdy w ciągu jednego dnia</param>
        /// <param name="odlegloscDoCelu">Odległość do celu</param>
        /// <param name="sredniaPredkosc">Średnia szacowana prędkość jazdy</param>
        /// <param name="doba">Czas trwania doby dla jednego kierowcy</param>
        /// <param name="doba2">Czas trwania doby dla dwóch kierowców</param>
        /// <param name="maksTydzien">Maksymalny dopuszczalny czas jazdy w tygodniu</param>
        /// <param name="odpoczynekTydzien">Odpoczynek tygodniowy</param>
        /// <param name="odpoczynekDziennyDlaDwoch">Czas trwania odpoczynku dziennego dla dwóch kierowców</param>
        /// <param name="ustawaOCzasiePracy">Czy przepisy ustawy o czasie pracy kierowcy mają byc brane pod uwagę</param>
        /// <param name="wliczacOkresy">Czy istnieją czynności nie wliczane do czasu prowadzenia pojazdu</param>
        /// <param name="przerwaPracowniczaPo">Maksymalny czas pracy dla jednego kierowcy bez przerwy</param>
        /// <param name="dlugoscPrzerwyPracowniczej">Czas trwania przerwy po przekroczeniu maksymalnego czasu bez niej</param>
        /// <param name="mapa">Czy mapa istnieje</param>
        public PDF(string lokalizacjapng,string sciezka,List<string> nazwyOkresow,List<int> czasOkresow, 
                    List<double> wystepowanieOkresow,List<bool> cyklicznoscOkresow,List<bool> wliczaSie,
                    string dzien, string godzinaWyjazdu,string odbiorcaCzynnyOd, string odbiorcaCzynnyDo,
                    double maksymalnyCzasWCiagu, double czasPrzerw, double dziennyOdpoczynek,
                    double maksymalnyDziennyCzasJazdy, double odlegloscDoCelu, double sredniaPredkosc,
                    int doba, int doba2, int maksTydzien, int odpoczynekTydzien, int odpoczynekDziennyDlaDwoch,
                    bool ustawaOCzasiePracy, bool wliczacOkresy, int przerwaPracowniczaPo, int dlugoscPrzerwyPracowniczej, bool mapa)
	    {
            // The lists are stored by reference, so the expansion below also adds entries to the
            // lists the caller passed in.
            this.lokalizacjapng = lokalizacjapng;
            this.sciezka = sciezka;
            this.nazwyOkresow = nazwyOkresow;
            this.czasOkresow = czasOkresow;
            this.wystepowanieOkresow = wystepowanieOkresow;
            this.cyklicznoscOkresow = cyklicznoscOkresow;
            this.wliczaSie = wliczaSie;
            this.dzienWyjazdu = dzien;
            this.godzinaWyjazdu = godzinaWyjazdu;
            this.odbiorcaCzynnyOd = odbiorcaCzynnyOd;
            this.odbiorcaCzynnyDo = odbiorcaCzynnyDo;
            this.maksymalnyCzasWCiagu = maksymalnyCzasWCiagu;
            this.czasPrzerw = czasPrzerw;
            this.dziennyOdpoczynek = dziennyOdpoczynek;
            this.maksymalnyDziennyCzasJazdy = maksymalnyDziennyCzasJazdy;
            this.odlegloscDoCelu = odlegloscDoCelu;
            this.sredniaPredkosc = sredniaPredkosc;
            this.doba = doba;
            this.doba2 = doba2;
            this.maksTydzien = maksTydzien;
            this.odpoczynekTydzien = odpoczynekTydzien;
            this.odpoczynekDziennyDlaDwoch = odpoczynekDziennyDlaDwoch;
            this.ustawaOCzasiePracy = ustawaOCzasiePracy;
            this.przerwaPracowniczaPo = przerwaPracowniczaPo;
            this.dlugoscPrzerwyPracowniczej = dlugoscPrzerwyPracowniczej;
            this.wliczac = wliczacOkresy;
            this.mapa = mapa;
            this.skrocCzasPrzerwy = false;
            // The expansion has to run before obsluzone is built, so that every added occurrence
            // gets its own handled flag.
            zwiekszWykazCzynnosciNaPodstawieCyklicznosciWystepowania();
            obsluzone = new List<bool>();
            for(int i=0; i<nazwyOkresow.Count;i++)
            {
                obsluzone.Add(false);
            }
        }
        #endregion
        #region METHODS
        /// <summary>
        /// Metoda generuje dokument PDF
        /// </summary>
        public void generuj()
        {
            Document nowy = new Document();

            //Ustawianie styli dokumentu
            Style style = nowy.Styles["Normal"];
            // These settings go on the Normal style, which paragraphs use unless they set their
            // own size, as the title and map paragraphs do.
            style.Font.Name = "Verdana";
            style.Font.Size = 12;
            nowy.Info.Title = "Kalkulacja czasu pracy kierowców";
            nowy.Info.Subject = "Kalkulacja czasu pracy kierowców";
            nowy.Info.Author = "Kalkulacja czasu pracy kierowców";

            // The order of these calls is the order of sections in the PDF. dodajZalozenia runs
            // before doba and dziennyOdpoczynek are overwritten below, so it prints the one-driver
            // values.
            dodajTytulowa(nowy);
            dodajZalozenia(nowy);

            //Potrzebuję obu kierowców z takim samym czasem dostępności do jazdy
            List<int> czasOkresowMemory = new List<int>();
            // Copy of the durations, because splitting an activity in the one-driver run lowers
            // entries of czasOkresow in place.
            for(int i=0; i<czasOkresow.Count; i+=1)
            {
                czasOkresowMemory.Add(czasOkresow[i]);
            }
            // The one-driver run uses the one-driver doba and dziennyOdpoczynek still held in the
            // fields.
            dodajWynikJednegoKierowcy(nowy);
            // Puts back the durations the one-driver run cut short, so the two-driver run plans
            // every activity at full length.
            for (int i = 0; i < czasOkresowMemory.Count; i++)
            {
                czasOkresow[i] = czasOkresowMemory[i];
            }
            // Every activity must be planned again for the second schedule, so all handled flags
            // are cleared.
            for(int i= 0; i<obsluzone.Count; i++)
            {
                obsluzone[i] = false;
            }
            // The change lasts for the rest of the object's life, so all later code sees the
            // two-driver day length and daily rest.
            doba = doba2;
            dziennyOdpoczynek = odpoczynekDziennyDlaDwoch;
            dodajWynikDwochKierowcow(nowy);
            if(this.mapa)
            {
                dodajMape(nowy);
            }


            // The true argument asks MigraDoc for Unicode text encoding, which the Polish letters
            // in the rows use.
            PdfDocumentRenderer renderer = new PdfDocumentRenderer(true);
            renderer.Document = nowy;
            renderer.RenderDocument();
            // RenderDocument must finish before PdfDocument holds the pages that are saved to
            // sciezka.
            renderer.PdfDocument.Save(this.sciezka);
        }

        private void dodajMape(Document nowy)
        {
            // The map gets a landscape section of its own, so it starts on a new page with the
            // full page width.
            Section section = nowy.AddSection();
            section.PageSetup.Orientation = Orientation.Landscape;
            Paragraph opis = section.AddParagraph();
            opis.Format.Alignment = ParagraphAlignment.Center;
            opis.Format.Font.Size = 16;
            opis.AddFormattedText("Mapa wykorzystana podczas planowania\n");
            // The map comes from mapa.png in the user's Templates special folder, not from a
            // field, so that file must exist there whenever mapa is true.
            string templatesFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates);
            string fileName = Path.Combine(templatesFolder, "mapa.png");
            opis.AddImage(fileName);
        }

        /// <summary>
        /// Metoda dodaje stronę tytułową - z logiem oraz tytułem dokumentu, datami wykonania.
        /// </summary>
        /// <param name="nowy">Dokument PDF</param>
        private void dodajTytulowa(Document nowy)
        {
            Section section = nowy.AddSection();
            // The footer is set on the title section. It shows "Strona X z Y" built from the page
            // and page-count fields, with the date field on the next line.
            Paragraph stopka = section.Footers.Primary.AddParagraph();
            stopka.AddText("Strona ");
            stopka.AddPageField();
            stopka.AddText(" z ");
            stopka.AddNumPagesField();
            stopka.AddLineBreak();
            stopka.AddDateField();
            stopka.Format.Font.Size = 12;
            stopka.Format.Alignment = ParagraphAlignment.Center;


            section.AddParagraph();
            Paragraph paragraph = section.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            // Empty lines push the logo and the title further down the title page.
            paragraph.AddFormattedText("\n\n\n\n\n\n\n\n\n");
            paragraph.AddImage(lokalizacjapng);
            paragraph.AddFormattedText("\n\n");
            paragraph.Format.Font.Size = 16;
            paragraph.AddFormattedText("Kalkulacja czasu pracy kierowców\n");

            section.AddParagraph();
        }
        /// <summary>
        /// Metoda dodaje założenia - parametry przjęte przez program
        /// </summary>
        /// <param name="nowy">Dokument PDF</param>
        private void dodajZalozenia(Document nowy)
        {
            // A new section, so the assumptions start on a new page after the title page.
            Section section1 = nowy.AddSection();
            section1.AddParagraph();
            Paragraph zalozenia = section1.AddParagraph();
            zalozenia.Format.Alignment = ParagraphAlignment.Left;
            zalozenia.Format.Font.Size = 12;
            zalozenia.AddFormattedText("Założenia:\n\n");
            zalozenia.AddFormattedText("Maksymalny czas jazdy w ciągu - " + this.maksymalnyCzasWCiagu + " min\n");
            zalozenia.AddFormattedText("Czas przerw - " + this.czasPrzerw + " min\n");
            // Runs before generuj swaps in the two-driver values, so the one-driver rest and day
            // length appear here next to the two-driver ones.
            zalozenia.AddFormattedText("Minimalna długość dziennego odpoczynku dla jednego kierowcy - " + this.dziennyOdpoczynek + " min\n");
            zalozenia.AddFormattedText("Minimalna długość dziennego odpoczynku dla dwóch kierowców - " + this.odpoczynekDziennyDlaDwoch + " min\n");
            zalozenia.AddFormattedText("Maksymalna dzienna długość pracy - " + this.maksymalnyDziennyCzasJazdy + " min\n");
            zalozenia.AddFormattedText("Czas trwania doby dla jednego kierowcy - " + this.doba + " min\n");
            zalozenia.AddFormattedText("Czas trwania doby dla dwóch kierowców - " + this.doba2 + " min\n");
            zalozenia.AddFormattedText("Maksymalny dopuszczalny czas jazdy w tygodniu - " + this.maksTydzien + " min\n");
            zalozenia.AddFormattedText("Odpoczynek tygodniowy - " + this.odpoczynekTydzien + " min\n");
            if(this.ustawaOCzasiePracy)
            {
                zalozenia.AddFormattedText("Przepisy ustawy prawa pracy były brane pod uwagę.\n");
                zalozenia.AddFormattedText("Maksymalny dopuszczalny czas pracy bez przerw - " + this.przerwaPracowniczaPo + " min\n");
                zalozenia.AddFormattedText("Odpoczynek po " + this.przerwaPracowniczaPo + " min - " + this.dlugoscPrzerwyPracowniczej+ " min\n");
            }
            else
            {
                zalozenia.AddFormattedText("Przepisy ustawy prawa pracy nie były brane pod uwagę.\n");
            }
            zalozenia.AddFormattedText("Odległość do celu - " + this.odlegloscDoCelu + " km\n");
            zalozenia.AddFormattedText("Średnia prędkość - " + this.sredniaPredkosc + " km/h\n");
            // Equal from and to strings are read as open round the clock;
            // sprawdzCzyTrzebaPoczekacNaOdbiorce uses the same rule.
            if (this.odbiorcaCzynnyDo == this.odbiorcaCzynnyOd)
            {
                zalozenia.AddFormattedText("Godziny pracy odbiorcy - 24 godziny na dobę\n");
            }
            else
            {
                zalozenia.AddFormattedText("Godziny pracy odbiorcy - od " + this.odbiorcaCzynnyOd + " do " + this.odbiorcaCzynnyDo + "\n");
            }
            zalozenia.AddFormattedText("Wyjazd zaplanowano na " + this.dzienWyjazdu.ToLower() + ", godzinę " + this.godzinaWyjazdu + "\n\n");
            zalozenia.AddFormattedText("Dodatkowe czynności:\n\n");
            // The list is empty only when no activity was entered, since the expansion only adds
            // copies of existing entries.
            if(nazwyOkresow.Count == 0)
            {
                zalozenia.AddFormattedText("Brak");
            }
            // Loops over cyklicznoscOkresow, which keeps the entered count, so expanded copies are
            // not listed. Numbering starts at 1. A repeating entry prints its interval, for
            // example "występuje co 300 km"; any other entry prints its fixed kilometre.
            for (int i = 0; i < this.cyklicznoscOkresow.Count; i+=1)
            {
                if(!this.cyklicznoscOkresow[i])
                {
                    zalozenia.AddFormattedText(""+(i+1)+". " + this.nazwyOkresow[i] + " - czas trwania: " + this.czasOkresow[i] + " min, wystąpi w odległości " + this.wystepowanieOkresow[i] + " km od punktu początkowego.\n");
                }
                else
                {
                    zalozenia.AddFormattedText("" + (i + 1) + ". " + this.nazwyOkresow[i] + " - czas trwania: " + this.czasOkresow[i] + " min, występuje co " + this.wystepowanieOkresow[i] + " km.\n");
                }
            }

            zalozenia.AddFormattedText("\n\n");
            zalozenia.AddFormattedText("Legenda do tablic:\n\n");
            // The bitmap from the resources is turned into bytes and embedded through MigraDoc's
            // "base64:" image source, so no image file on disk is needed.
            zalozenia.AddImage("base64:" + System.Convert.ToBase64String(pobierzObrazekZZasobow(Properties.Resources.legenda)));
        }
        /// <summary>
        /// Metoda pobiera z zasobów programu obrazek
        /// </summary>
        /// <param name="obrazek">Bity obrazka</param>
        /// <returns>Tablica bitów przedstawiająca obrazek</returns>
        private byte[] pobierzObrazekZZasobow(Bitmap obrazek)
        {
            // ImageConverter converts the Bitmap into its encoded byte form for the base64 string
            // built by the caller.
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(obrazek, typeof(byte[]));
        }

        /// <summary>
        /// Simulates the one-driver run. Each pass recomputes the minutes left in the day and the
        /// kilometre reached after one full driving stretch, asks for a decision for the first
        /// driver and runs the matching planning method. The loop ends when sprawdzCzyZakonczono is
        /// true.
        /// </summary>
        private void dodajWynikJednegoKierowcy(Document nowy)
        {

            // Day labels start at Monday, which matches the 0 to 6 numbers from
            // dzienPoczatkowyToInt.
            string[] dni = { "Pon.", "Wt.", "Śr.", "Czw.", "Pt.", "Sob.", "Nie." };
            Section section = nowy.AddSection();
            section.AddParagraph();
            Paragraph opis = section.AddParagraph();
            opis.AddFormattedText("Jeden kierowca\n\n");
            Tabela tabela = new Tabela(section.AddTable());
            tabela.wypiszNaglowkiJednegoKierowcy();

            Kierowca kierowca = new Kierowca();
            // The second driver exists here only because the rest methods call przerwa, idzSpac
            // and zakonczTydzien on both array slots. It is never asked for a decision in this
            // run.
            Kierowca drugi = new Kierowca();
            // -4 is the code podejmijDecyzjeCoZrobic uses for "nothing chosen yet".
            drugi.ustawCzynnosc(-4);
            Kierowca[] kierowcy = {kierowca,drugi};
            // DateTime.Parse reads the departure time, and the plan starts at that time on the day
            // number of the departure weekday.
            Plan plan = new Plan(DateTime.Parse(godzinaWyjazdu), dzienPoczatkowyToInt());
            do
            {
                // Minutes left in the current day, counted from the day's start in the plan; a started
                // minute counts as used, so no activity is chosen for less than a minute that is cut to 0.
                int pozostaloDoKoncaDnia = this.doba - (int)Math.Ceiling(plan.zwrocMinutyOdRozpoczeciaDnia());
                // Kilometre reached after one full stretch without a break, for example 270 / 60 *
                // 80 km/h = 360 km beyond the current point. Activities at or before it are picked
                // up now. maksymalnyCzasWCiagu is a double, so /60 keeps the fraction.
                double kmPoPrzejechaniu = plan.zwrocPrzejechaneKm() + maksymalnyCzasWCiagu / 60 * sredniaPredkosc;
                //PODJĘCIE DECYZJI: CO NAJPIERW
                podejmijDecyzjeCoZrobic(kierowca, pozostaloDoKoncaDnia, kmPoPrzejechaniu, plan.zwrocMinutyOdRozpoczeciaTygodnia(),true);

                // Codes: 0 or more is an activity index, -1 drives, -2 takes a daily rest, -3 a
                // weekly rest, -5 a rest under the working-time act and -6 a short break after
                // driving.
                if (kierowca.zwrocNrCzynnosciJakaMaWykonac() >= 0)
                {
                    //WYKONANIE CZYNNOŚCI DODATKOWEJ
                    wykonajCzynnosc(tabela, dni, true, 1, kierowcy, plan);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -1)
                {
                    //JAZDA
                    jedzNormalnie(tabela, dni, true, 1, kierowcy, plan);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -2)
                {
                    idzSpac(plan, tabela, kierowcy, dni, plan.zwrocDzien(), true, 1);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -3)
                {
                    zakonczTydzien(plan, tabela, kierowcy, dni, plan.zwrocDzien(), true, 1);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -5)
                {
                    odpoczynekPoPracy(plan, tabela, kierowcy, dni, plan.zwrocDzien(), true, 1);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -6)
                {
                    krotkiOdpoczynek(plan, tabela, kierowcy, dni, true, 1);
                }
            } while (!sprawdzCzyZakonczono(plan.zwrocPrzejechaneKm()));
        }

        /// <summary>
        /// Simulates the two-driver run. Both drivers get a decision on each pass, and the branches
        /// below pick one action for the vehicle. Driver 1 comes before driver 2 for activities and
        /// for driving.
        /// </summary>
        private void dodajWynikDwochKierowcow(Document nowy)
        {
            string[] dni = { "Pon.", "Wt.", "Śr.", "Czw.", "Pt.", "Sob.", "Nie." };
            Section section = nowy.AddSection();
            section.AddParagraph();
            Paragraph opis = section.AddParagraph();
            opis.AddFormattedText("Dwóch kierowców\n\n");
            Tabela tabela = new Tabela(section.AddTable());
            tabela.wypiszNaglowkiDwochKierowcow();

            Kierowca kierowca = new Kierowca();
            Kierowca drugi = new Kierowca();
            Kierowca[] kierowcy = { kierowca, drugi };
            Plan plan = new Plan(DateTime.Parse(godzinaWyjazdu), dzienPoczatkowyToInt());
            do
            {
                int pozostaloDoKoncaDnia = this.doba - (int)Math.Ceiling(plan.zwrocMinutyOdRozpoczeciaDnia());
                double kmPoPrzejechaniu = plan.zwrocPrzejechaneKm() + maksymalnyCzasWCiagu / 60 * sredniaPredkosc;
                //PODJĘCIE DECYZJI: CO NAJPIERW
                podejmijDecyzjeCoZrobic(kierowca, pozostaloDoKoncaDnia, kmPoPrzejechaniu, plan.zwrocMinutyOdRozpoczeciaTygodnia(), false);
                // Both decisions use the same day and week figures from the shared plan; only the
                // drivers' own counters differ.
                podejmijDecyzjeCoZrobic(drugi, pozostaloDoKoncaDnia, kmPoPrzejechaniu, plan.zwrocMinutyOdRozpoczeciaTygodnia(), false);

                // Order of choice: an activity for driver 1, then for driver 2, then driving by 1
                // or by 2. A rest is planned only when neither driver can work or drive.
                if (kierowca.zwrocNrCzynnosciJakaMaWykonac() >= 0)
                {
                    //WYKONANIE CZYNNOŚCI DODATKOWEJ
                    wykonajCzynnosc(tabela, dni, false, 1, kierowcy, plan);
                }
                else if (drugi.zwrocNrCzynnosciJakaMaWykonac() >= 0)
                {
                    wykonajCzynnosc(tabela, dni, false, 2, kierowcy, plan);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -1)
                {
                    //JAZDA
                    jedzNormalnie(tabela, dni, false, 1, kierowcy, plan);
                }
                else if (drugi.zwrocNrCzynnosciJakaMaWykonac() == -1)
                {
                    jedzNormalnie(tabela, dni, false, 2, kierowcy, plan);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -3 && drugi.zwrocNrCzynnosciJakaMaWykonac() == -3)
                {
                    // 12 is passed instead of 1 or 2 for rows that cover both drivers.
                    zakonczTydzien(plan, tabela, kierowcy, dni, plan.zwrocDzien(), false, 12);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -5 && drugi.zwrocNrCzynnosciJakaMaWykonac() == -5)
                {
                    odpoczynekPoPracy(plan, tabela, kierowcy, dni, plan.zwrocDzien(), false, 12);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -6 && drugi.zwrocNrCzynnosciJakaMaWykonac() == -6)
                {
                    krotkiOdpoczynek(plan, tabela, kierowcy, dni, false, 12);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -3 || drugi.zwrocNrCzynnosciJakaMaWykonac() == -3)
                {
                    zakonczTydzien(plan, tabela, kierowcy, dni, plan.zwrocDzien(), false, 12);
                }
                else if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -2 || drugi.zwrocNrCzynnosciJakaMaWykonac() == -2)
                {
                    idzSpac(plan, tabela, kierowcy, dni, plan.zwrocDzien(), false, 12);
                }
                else if(kierowca.zwrocNrCzynnosciJakaMaWykonac() == -6 || drugi.zwrocNrCzynnosciJakaMaWykonac() == -6)
                {
                    krotkiOdpoczynek(plan, tabela, kierowcy, dni, false, 12);
                }
                else if(kierowca.zwrocNrCzynnosciJakaMaWykonac() == -5 || drugi.zwrocNrCzynnosciJakaMaWykonac() == -5)
                {
                    odpoczynekPoPracy(plan, tabela, kierowcy, dni, plan.zwrocDzien(), false, 12);
                }
            } while (!sprawdzCzyZakonczono(plan.zwrocPrzejechaneKm()));
        }

        /// <summary>
        /// Podejmuje decyzję co robić dalej w czasie planowania.
        /// </summary>
        /// <param name="kierowca">Obecny kierowca</param>
        /// <param name="pozostaloDoKoncaDnia">Ile zostało do końca doby</param>
        /// <param name="kmPoPrzejechaniu">Ile przejedzie na obecnej prędkości przez jazdę bez przerwy</param>
        /// <param name="minutyOdRozpoczeciaTygodnia">W których minutach w tygodniu planowania już jest obecny kierowca</param>
        /// <param name="jedenKierowca">Czy kurs planowany dla jednego kierowcy</param>
        private void podejmijDecyzjeCoZrobic(Kierowca kierowca, int pozostaloDoKoncaDnia, double kmPoPrzejechaniu, double minutyOdRozpoczeciaTygodnia,bool jedenKierowca)
        {
            // Reset to -4 so the activity search at the end can tell whether it found anything.
            kierowca.ustawCzynnosc(-4);
            // Conditions are checked in priority order, and the first true one sets the code.
            // 7*24*60 = 10080 minutes is one week: for example 8000 minutes into the week plus a
            // 2700 minute weekly rest is 10700, so the week has to end now.
            if (kierowca.zwrocPrzejechaneMinutyWTygodniu() >= maksTydzien || minutyOdRozpoczeciaTygodnia + odpoczynekTydzien >= 7 * 24 * 60)
            {
                kierowca.ustawCzynnosc(-3);
            }
            else if (kierowca.zwrocPrzejechaneMinutyWDniu() >= maksymalnyDziennyCzasJazdy)
            {
                // The daily driving limit is reached, so the driver takes a daily rest. If that
                // rest plus the weekly rest would not fit in the week, a weekly rest is taken
                // instead.
                if (minutyOdRozpoczeciaTygodnia + odpoczynekTydzien + dziennyOdpoczynek >= 7 * 24 * 60)
                {
                    kierowca.ustawCzynnosc(-3);//ZAKOŃCZ TYDZIEŃ - MAKSYMALNY CZAS JAZDY W DNIU PRZEKROCZONY
                }
                else
                {
                    kierowca.ustawCzynnosc(-2);
                }
            }
            else if (pozostaloDoKoncaDnia <= this.dziennyOdpoczynek)
            {
                // The day remainder no longer covers the daily rest. For example, doba 1440 with
                // 800 minutes used leaves 640, which is not above a 660 minute rest.
                if (minutyOdRozpoczeciaTygodnia + odpoczynekTydzien + this.dziennyOdpoczynek >= 7 * 24 * 60)
                {
                    kierowca.ustawCzynnosc(-3);//ZAKOŃCZ TYDZIEŃ - CZAS DOBY BY NIE STARCZYŁ
                }
                else
                {
                    kierowca.ustawCzynnosc(-2);
                }
            }
            else if(kierowca.zwrocPrzejechaneMinutyWDniu() > 0 
                && Math.Round(kierowca.zwrocPrzejechaneMinutyWDniu() % this.maksymalnyCzasWCiagu, 2) == 0 
                && kierowca.zwrocCzasPracyOdOstatniejPrzerwy() != 0)
            {
                // A short break comes when the day's driving is a whole multiple of the stretch
                // limit, for example 270 or 540 with a limit of 270. The value is rounded to 2
                // decimals to absorb floating-point error. Work since the last break must also be
                // non-zero, so the same multiple does not trigger twice. A weekly rest comes first
                // when the week cannot take the break.
                if (minutyOdRozpoczeciaTygodnia + odpoczynekTydzien + czasPrzerw >= 7 * 24 * 60)
                {
                    kierowca.ustawCzynnosc(-3);
                }
                else if(pozostaloDoKoncaDnia - dziennyOdpoczynek - czasPrzerw <= 0.99)
                {
                    // If less than about one minute would remain after the break and the daily
                    // rest, the daily rest is taken now instead of the break.
                    kierowca.ustawCzynnosc(-2);
                }
                else
                {
                    kierowca.ustawCzynnosc(-6);
                }
            }
            else if(ustawaOCzasiePracy && przerwaPracowniczaPo - kierowca.zwrocCzasPracyOdOstatniejPrzerwy() <= 0.99)
            {
                // A working-time rest comes when less than about one minute is left of
                // przerwaPracowniczaPo since the last break. It falls back in the same order as
                // the short break: weekly rest first, then daily rest.
                if(minutyOdRozpoczeciaTygodnia + odpoczynekTydzien + dlugoscPrzerwyPracowniczej >= 7*24*60)
                {
                    kierowca.ustawCzynnosc(-3);
                }
                else if(pozostaloDoKoncaDnia - this.dziennyOdpoczynek - this.dlugoscPrzerwyPracowniczej <= 0.99)
                {
                    kierowca.ustawCzynnosc(-2);
                }
                else
                {
                    kierowca.ustawCzynnosc(-5);
                }
            }
            else
            {
                // Otherwise the first unhandled activity in list order whose kilometre lies within
                // the next full stretch is chosen. Expanded copies sit after all the entered
                // activities in the list.
                for (int i = 0; i < this.wystepowanieOkresow.Count; i++)
                {
                    if (this.wystepowanieOkresow[i] <= kmPoPrzejechaniu && !obsluzone[i])
                    {
                        kierowca.ustawCzynnosc(i);
                        break;
                    }

                }
                // No activity is due, so the driver drives.
                if (kierowca.zwrocNrCzynnosciJakaMaWykonac() == -4)
                {
                    kierowca.ustawCzynnosc(-1);
                }
            }
        }
        
        /// <summary>
        /// Jak dużo kierowca może jechać teraz
        /// </summary>
        /// <param name="przejechaneMinuty">Ile przejechano</param>
        /// <param name="ileZostalo">Ile zostało minut do zachodu</param>
        /// <param name="przejechaneOdPoczatkuTygodnia">Ile minut jazdy przejechano od początku tygodnia</param>
        /// <param name="przejechanoOdPrzerwy">Ile minut przejechano od przerwy/ pracy bez przerwy</param>
        /// <returns>Ile może jeszcze przejechać</returns>
        private double zwrocIleMoznaJechac(double przejechaneMinuty, double ileZostalo, double przejechaneOdPoczatkuTygodnia, double przejechanoOdPrzerwy, Kierowca kierowca)
        {
            // Minutes left in the week before the weekly rest has to start. The callers pass the
            // plan's minutes since the start of the week here.
            double ileTydzien = 7 * 24 * 60 - przejechaneOdPoczatkuTygodnia - this.odpoczynekTydzien;
            double ileOdPerspektywyPracy;
            if(this.ustawaOCzasiePracy)
            {
                // With the act on, work since the last break counts against przerwaPracowniczaPo.
                // With it off, the length of a week is used, which is never below ileTydzien, so
                // this limit does not bind.
                ileOdPerspektywyPracy = this.przerwaPracowniczaPo - kierowca.zwrocCzasPracyOdOstatniejPrzerwy(); 
            }
            else
            {
                ileOdPerspektywyPracy = 7 * 24 * 60;
            }
            // Minutes until the current stretch reaches its limit: with a limit of 270 and 200
            // minutes driven today, 270 - 200 % 270 = 70.
            double ileOdPerspektywyJazdy = this.maksymalnyCzasWCiagu - przejechaneMinuty % this.maksymalnyCzasWCiagu;
            // Each branch returns its limit only if it is no larger than the other four, so the
            // result is the smallest of the day remainder, the daily driving left, the
            // working-time limit, the stretch remainder and the week remainder. For example, a day
            // remainder of 300, daily driving left of 340, the act off and a stretch remainder of
            // 70 fall through to the fourth branch, which returns 70.
            if (ileOdPerspektywyJazdy >= ileZostalo
                && this.maksymalnyDziennyCzasJazdy - przejechaneMinuty >= ileZostalo
                && ileTydzien >= ileZostalo
                && ileOdPerspektywyPracy >= ileZostalo)
            {
                return ileZostalo;
            }
            else if (ileOdPerspektywyJazdy >= this.maksymalnyDziennyCzasJazdy - przejechaneMinuty
                     && ileZostalo >= this.maksymalnyDziennyCzasJazdy - przejechaneMinuty
                     && ileTydzien >= this.maksymalnyDziennyCzasJazdy - przejechaneMinuty
                     && ileOdPerspektywyPracy >= this.maksymalnyDziennyCzasJazdy - przejechaneMinuty)
            {
                return this.maksymalnyDziennyCzasJazdy - przejechaneMinuty;
            }
            else if (ileOdPerspektywyJazdy >= ileOdPerspektywyPracy
                     && ileZostalo >= ileOdPerspektywyPracy
                     && ileTydzien >= ileOdPerspektywyPracy
                     && this.maksymalnyDziennyCzasJazdy - przejechaneMinuty >= ileOdPerspektywyPracy)
            {
                return ileOdPerspektywyPracy;
            }
            else if (ileOdPerspektywyPracy >= ileOdPerspektywyJazdy
                     && ileZostalo >= ileOdPerspektywyJazdy
                     && ileTydzien >= ileOdPerspektywyJazdy
                     && this.maksymalnyDziennyCzasJazdy - przejechaneMinuty >= ileOdPerspektywyJazdy)
            {
                return ileOdPerspektywyJazdy;
            }
            else
            {
                // Reached only when the week remainder is strictly below all the other limits.
                return ileTydzien;
            }
        }
        /// <summary>
        /// Metoda zwraca ile kierowca może pracować na jedną przerwę jeżeli ustawa od czasie pracy została uwzględniona
        /// </summary>
        /// <param name="ileZostalo">Czas pracy do końca dnia</param>
        /// <param name="kierowca">Obecny kierowca</param>
        /// <returns>Ile kierowca może pracować do momentu od momentu aż będzie musiał mieć przerwę</returns>
        private double zwrocIleMoznaPracowac(double ileZostalo, Kierowca kierowca)
        {
            // Caps the day remainder by the working-time limit. For example, a limit of 360 with
            // 300 minutes worked and 200 minutes left in the day returns 60.
            if (this.ustawaOCzasiePracy)
            {
                double ileOdPerspektywyPracy = this.przerwaPracowniczaPo - kierowca.zwrocCzasPracyOdOstatniejPrzerwy();
                if (ileOdPerspektywyPracy < ileZostalo)
                {
                    return ileOdPerspektywyPracy;
                }
                else
                {
                    return ileZostalo;
                }

            }
            else
            {
                return ileZostalo;
            }
        }
        /// <summary>
        /// Metoda wyzera odpoczynek drugiego kierowcy
        /// </summary>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="nrKierowcy">Kierowca, który prowadzi pojazd</param>
        private void wyzerujOdpoczynekDrugiegoKierowcy(Kierowca[] kierowcy, int nrKierowcy)
        {
            // The driver not at the wheel gets przerwa, so their idle time counts as a break.
            // Callers do this only when the period is longer than czasPrzerw.
            if (nrKierowcy == 1)
            {
                kierowcy[1].przerwa();
            }
            else
            {
                kierowcy[0].przerwa();
            }
        }
        /// <summary>
        /// Metoda dojeżdża do miejsca docelowego
        /// </summary>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="tabela">Tabela planowania</param>
        /// <param name="plan">Plan czasu trwania kursu</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="jedenKierowca">Czy jeden kierowca</param>
        /// <param name="doPrzejechania">Ile przejedzie na ten moment</param>
        /// <param name="nrKierowcy">Nr kierowcy prowadzącego pojazd</param>
        private void dojedz(Kierowca [] kierowcy, Tabela tabela, Plan plan, string[] dni, bool jedenKierowca, double doPrzejechania, int nrKierowcy)
        {
            // The driving limit uses the time left before the daily rest has to start: doba minus
            // the minutes into the day minus dziennyOdpoczynek.
            double ileZostalo = zwrocIleMoznaJechac(kierowcy[nrKierowcy - 1].zwrocPrzejechaneMinutyWDniu(),
                  this.doba - (plan.zwrocMinutyOdRozpoczeciaDnia() + this.dziennyOdpoczynek), plan.zwrocMinutyOdRozpoczeciaTygodnia(),
                  kierowcy[nrKierowcy - 1].zwrocCzasPracyOdOstatniejPrzerwy(),kierowcy[nrKierowcy - 1]);
            double doJazdy;
            // Drives the smaller of that limit and the requested minutes.
            if (ileZostalo < doPrzejechania)
            {
                doJazdy = ileZostalo;
            }
            else
            {
                doJazdy = doPrzejechania;
            }
            // The co-driver's idle time counts as a break only when the drive is longer than
            // czasPrzerw.
            if (!jedenKierowca && doJazdy > this.czasPrzerw)
            {
                wyzerujOdpoczynekDrugiegoKierowcy(kierowcy, nrKierowcy);
            }

            // The row shows the segment in km and the running total, both rounded to 2 decimals.
            // jazda then advances the driver and the plan.
            jazda(plan, tabela, kierowcy[nrKierowcy-1], dni, plan.zwrocDzien(), Math.Round(doJazdy / 60 * sredniaPredkosc,2) + " km", Math.Round((plan.zwrocPrzejechaneKm() + doJazdy / 60 * sredniaPredkosc),2) + " km", doJazdy, jedenKierowca, nrKierowcy);

            // Reaching the target here writes the arrival row and, if the receiver is closed at
            // this hour, a waiting row. This code matches the arrival handling in jedzNormalnie.
            if (plan.zwrocPrzejechaneKm() >= this.odlegloscDoCelu)
            {
                if (jedenKierowca)
                {
                    tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Dojazd na miejsce", "", plan.zwrocPrzejechaneKm().ToString() + " km", -4, plan.zwrocAktualnaGodzine(), 0, jedenKierowca, nrKierowcy);
                }
                else
                {
                    tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Dojazd na miejsce", "", plan.zwrocPrzejechaneKm().ToString() + " km", -4, plan.zwrocAktualnaGodzine(), 0, jedenKierowca, 12);
                }
                if (sprawdzCzyTrzebaPoczekacNaOdbiorce(plan.zwrocAktualnaGodzine().Hour))
                {
                    double ileCzekac;
                    // The window lies within one day and the vehicle arrives before opening, so it
                    // waits until opening today. For example, opening at 8 and arriving at 5:30
                    // gives 480 - 330 = 150 min.
                    if (int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) < int.Parse(odbiorcaCzynnyDo.Replace(":00", ""))
                        && plan.zwrocAktualnaGodzine().Hour < int.Parse(odbiorcaCzynnyOd.Replace(":00", "")))
                    {
                        ileCzekac = int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) * 60
                                    - (plan.zwrocAktualnaGodzine().Hour * 60 + plan.zwrocAktualnaGodzine().Minute);
                    }
                    else if (int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) < int.Parse(odbiorcaCzynnyDo.Replace(":00", ""))
                        && plan.zwrocAktualnaGodzine().Hour >= int.Parse(odbiorcaCzynnyOd.Replace(":00", "")))
                    {
                        // The window lies within one day and the vehicle arrives after closing, so
                        // it waits until opening the next day. For example, opening at 8 and
                        // arriving at 17:10 gives 480 + 1440 - 1030 = 890 min.
                        ileCzekac = int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) * 60 + 24 * 60
                                    - (plan.zwrocAktualnaGodzine().Hour * 60 + plan.zwrocAktualnaGodzine().Minute);
                    }
                    else
                    {
                        // The window crosses midnight, and waiting happens only between closing
                        // and opening, so opening today still lies ahead. For example, 20 to 5
                        // with arrival at 12:00 gives 1200 - 720 = 480 min.
                        ileCzekac = int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) * 60
                                   - (plan.zwrocAktualnaGodzine().Hour * 60 + plan.zwrocAktualnaGodzine().Minute);
                    }
                    if (jedenKierowca)
                    {
                        tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Oczekiwanie na odbiorcę", "" + ileCzekac + " min", "", 3, plan.zwrocAktualnaGodzine(), ileCzekac, jedenKierowca, nrKierowcy);
                    }
                    else
                    {
                        tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Oczekiwanie na odbiorcę", "" + ileCzekac + " min", "", 3, plan.zwrocAktualnaGodzine(), ileCzekac, jedenKierowca, 12);
                    }
                    // The wait moves the plan clock but changes no driver counters.
                    plan.innaCzynnosc(ileCzekac);
                }
            }
        }
        /// <summary>
        /// Metoda planuje wykonanie danej czynności
        /// </summary>
        /// <param name="tabela">Tabela planowania</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="jedenKierowca">Czy jeden kierowca</param>
        /// <param name="nrKierowcy">Nr kierowcy prowadzącego pojazd</param>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="plan">Plan czasu trwania kursu</param>
        private void wykonajCzynnosc(Tabela tabela, string[] dni, bool jedenKierowca, int nrKierowcy, Kierowca [] kierowcy, Plan plan)
        {
            // Driving minutes to the chosen activity's kilometre. For example, at 200 km with the
            // activity at 320 km and 80 km/h: 60 * 120 / 80 = 90 min. Zero or less means the
            // vehicle is already there.
            double minutyDoCzynnosci = 60 * ((this.wystepowanieOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()] - plan.zwrocPrzejechaneKm()) / this.sredniaPredkosc);
            // Time left before the daily rest, capped by the working-time limit and rounded to 2
            // decimals.
            double ileZostaloBezPrzerwy = Math.Round(zwrocIleMoznaPracowac(this.doba - (plan.zwrocMinutyOdRozpoczeciaDnia() + this.dziennyOdpoczynek),kierowcy[nrKierowcy - 1]), 2);
            // Driving towards the activity does not mark it handled. The next pass decides again
            // and runs the activity once minutyDoCzynnosci is no longer above zero.
            if (minutyDoCzynnosci > 0)
            {
                //TRZEBA JECHAĆ
                if (ileZostaloBezPrzerwy > minutyDoCzynnosci)
                {
                    //MOŻNA DOJECHAĆ
                    dojedz(kierowcy, tabela, plan, dni, jedenKierowca, minutyDoCzynnosci, nrKierowcy);
                }
                else
                {
                    dojedz(kierowcy, tabela, plan, dni, jedenKierowca, ileZostaloBezPrzerwy, nrKierowcy);
                }
            }
            else
            {
                //WYKONANIE CZYNNOŚCI DODATKOWEJ

                if (czasOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()] < ileZostaloBezPrzerwy)
                {
                    //JEST TYLE CZASU, ŻEBY ZROBIĆ TĄ CZYNNOŚĆ
                    czynnosc(plan, tabela, kierowcy[nrKierowcy - 1], dni, plan.zwrocDzien(), nazwyOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()],
                        "" + czasOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()] + " min", czasOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()], jedenKierowca, nrKierowcy, wliczaSie[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()]);

                    // Reached only when the full duration is strictly below the time left. The
                    // activity is then marked handled and is not chosen again.
                    obsluzone[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()] = true;
                    // The co-driver's break is reset only for an activity longer than czasPrzerw,
                    // the same threshold used for driving.
                    if (!jedenKierowca && czasOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()] > this.czasPrzerw)
                    {
                        wyzerujOdpoczynekDrugiegoKierowcy(kierowcy, nrKierowcy);
                    }
                }
                else
                {
                    //NIE MA TYLE CZASU 
                    czynnosc(plan, tabela, kierowcy[nrKierowcy - 1], dni, plan.zwrocDzien(), nazwyOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()],
                        "" + ileZostaloBezPrzerwy + " min", ileZostaloBezPrzerwy, jedenKierowca, nrKierowcy, wliczaSie[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()]);
                    // A partial activity: its stored duration drops by the whole minutes done, so
                    // 45 with 30.5 done becomes 15. It stays unhandled, so a later pass plans the
                    // rest.
                    czasOkresow[kierowcy[nrKierowcy - 1].zwrocNrCzynnosciJakaMaWykonac()] -= (int)ileZostaloBezPrzerwy;

                    if (!jedenKierowca && ileZostaloBezPrzerwy > this.czasPrzerw)
                    {
                        wyzerujOdpoczynekDrugiegoKierowcy(kierowcy, nrKierowcy);
                    }
                    //ZAPOWIEDŹ DO ZAKOŃCZENIA W NASTĘPNYM CYKLU
                }
            }
        }
        /// <summary>
        /// Metoda planuje jazdę zwykłą, nie czynnościami szczególnymi
        /// </summary>
        /// <param name="tabela">Tabela planowania</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="jedenKierowca">Czy jeden kierowca</param>
        /// <param name="nrKierowcy">Nr kierowcy prowadzącego pojazd</param>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="plan">Plan czasu trwania kursu</param>
        private void jedzNormalnie(Tabela tabela, string[] dni, bool jedenKierowca, int nrKierowcy, Kierowca [] kierowcy, Plan plan)
        {
            // ileZostalo is the smallest driving limit and ileZostaloBezPrzerwy the working-time
            // and day-remainder limit. The drive below is the least of these two and the distance
            // left.
            double ileZostalo = zwrocIleMoznaJechac(kierowcy[nrKierowcy - 1].zwrocPrzejechaneMinutyWDniu(),
                   this.doba - (plan.zwrocMinutyOdRozpoczeciaDnia() + this.dziennyOdpoczynek), plan.zwrocMinutyOdRozpoczeciaTygodnia(),
                   kierowcy[nrKierowcy - 1].zwrocCzasPracyOdOstatniejPrzerwy(),kierowcy[nrKierowcy - 1]);
            double ileZostaloBezPrzerwy = Math.Round(zwrocIleMoznaPracowac(this.doba - (plan.zwrocMinutyOdRozpoczeciaDnia() + this.dziennyOdpoczynek), kierowcy[nrKierowcy - 1]), 2);

            // Caps the drive at the remaining distance, comparing km rounded to 2 decimals. For
            // example, 50 km left at 80 km/h gives 37.5 min.
            if (Math.Round((ileZostalo / 60 * this.sredniaPredkosc),2) > this.odlegloscDoCelu - plan.zwrocPrzejechaneKm())
            {
                ileZostalo = 60 * ((this.odlegloscDoCelu - plan.zwrocPrzejechaneKm()) / this.sredniaPredkosc);
            }
            if (ileZostalo > ileZostaloBezPrzerwy)
            {
                ileZostalo = ileZostaloBezPrzerwy;
            }
            // As in dojedz, the co-driver's break is reset only for a drive longer than
            // czasPrzerw.
            if (!jedenKierowca && ileZostalo > this.czasPrzerw)
            {
                wyzerujOdpoczynekDrugiegoKierowcy(kierowcy, nrKierowcy);
            }

            jazda(plan, tabela, kierowcy[nrKierowcy - 1], dni, plan.zwrocDzien(), Math.Round(ileZostalo / 60 * sredniaPredkosc, 2) + " km", Math.Round((plan.zwrocPrzejechaneKm() + ileZostalo / 60 * sredniaPredkosc), 2) + " km", ileZostalo, jedenKierowca, nrKierowcy);

            // Arrival and waiting for the receiver are handled the same way as in dojedz.
            if (plan.zwrocPrzejechaneKm() >= this.odlegloscDoCelu)
            {
                if (jedenKierowca)
                {
                    tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Dojazd na miejsce", "", plan.zwrocPrzejechaneKm().ToString() + " km", -4, plan.zwrocAktualnaGodzine(), 0, jedenKierowca, nrKierowcy);
                }
                else
                {
                    tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Dojazd na miejsce", "", plan.zwrocPrzejechaneKm().ToString() + " km", -4, plan.zwrocAktualnaGodzine(), 0, jedenKierowca, 12);
                }
                
                if(sprawdzCzyTrzebaPoczekacNaOdbiorce(plan.zwrocAktualnaGodzine().Hour))
                {
                    double ileCzekac; 
                    if (int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) < int.Parse(odbiorcaCzynnyDo.Replace(":00", ""))
                        && plan.zwrocAktualnaGodzine().Hour < int.Parse(odbiorcaCzynnyOd.Replace(":00", "")))
                    {
                        ileCzekac = int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) * 60 
                                    - (plan.zwrocAktualnaGodzine().Hour * 60 + plan.zwrocAktualnaGodzine().Minute);
                    }
                    else if (int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) < int.Parse(odbiorcaCzynnyDo.Replace(":00", ""))
                        && plan.zwrocAktualnaGodzine().Hour >= int.Parse(odbiorcaCzynnyOd.Replace(":00", "")))
                    {
                        ileCzekac = int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) * 60 + 24*60 
                                    - (plan.zwrocAktualnaGodzine().Hour * 60 + plan.zwrocAktualnaGodzine().Minute);
                    }
                    else
                    {
                        ileCzekac = int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) * 60
                                   - (plan.zwrocAktualnaGodzine().Hour * 60 + plan.zwrocAktualnaGodzine().Minute);
                    }
                    if (jedenKierowca)
                    {
                        tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Oczekiwanie na odbiorcę", "" + ileCzekac + " min", "", 3, plan.zwrocAktualnaGodzine(), ileCzekac, jedenKierowca, nrKierowcy);
                    }
                    else
                    {
                        tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Oczekiwanie na odbiorcę", "" + ileCzekac + " min", "", 3, plan.zwrocAktualnaGodzine(), ileCzekac, jedenKierowca, 12);
                    }
                    plan.innaCzynnosc(ileCzekac);
                }
            }
            
        }
        /// <summary>
        /// Metoda planuje wpisuje jazdę do planu kursu
        /// </summary>
        /// <param name="plan">Plan kursu</param>
        /// <param name="tabela">Tablica planowania</param>
        /// <param name="kierowca">Kierowca prowadzący pojazd</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="dzien">Aktualny dzień</param>
        /// <param name="odcinek">Odległość przejechana w tej czynności</param>
        /// <param name="narastajaco">Narastające planowane kilometry</param>
        /// <param name="czas">Czas planowanej jazdy</param>
        /// <param name="jedenKierowca">Czy kurs na jednego kierowcę</param>
        /// <param name="nrKierowcy">Nr kierowcy prowadzącego pojazd</param>
        private void jazda(Plan plan, Tabela tabela, Kierowca kierowca, string[] dni, int dzien,
                          string odcinek, string narastajaco, double czas, bool jedenKierowca,int nrKierowcy)
        {
            // The row is written first, so it carries the time the drive starts, before the plan
            // moves on.
            tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Jazda", odcinek, narastajaco, 1, plan.zwrocAktualnaGodzine(), czas, jedenKierowca, nrKierowcy);
            kierowca.jedz(czas);
            // The plan gets km = minutes / 60 * speed, so 90 min at 80 km/h adds 120 km.
            plan.jazda(czas/60 * sredniaPredkosc, czas);
        }
        /// <summary>
        /// Metoda planuje czynność "Odpoczynek po jeździe"
        /// </summary>
        /// <param name="plan">Plan kursu</param>
        /// <param name="tabela">Tablica planowania</param>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="jedenKierowca">Czy kurs na jednego kierowcę</param>
        /// <param name="nrKierowcy">Nr kierowcy</param>
        private void krotkiOdpoczynek(Plan plan, Tabela tabela, Kierowca[] kierowcy, string[] dni,  bool jedenKierowca, int nrKierowcy)
        {
            // The row shows czasPrzerw as it is now, which is the shortened value while
            // skrocCzasPrzerwy is set; restoring it comes afterwards.
            tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Odpoczynek po jeździe", "" + this.czasPrzerw + " min", "", 4, plan.zwrocAktualnaGodzine(), this.czasPrzerw, jedenKierowca, nrKierowcy);
            // Both drivers' break counters are reset, including slot 1 in the one-driver run,
            // which is never at the wheel there.
            kierowcy[0].przerwa();
            kierowcy[1].przerwa();
            plan.innaCzynnosc(czasPrzerw);
            if(this.skrocCzasPrzerwy)
            {
                this.skrocCzasPrzerwy = false;
                this.czasPrzerw += 15;
            }
        }

        /// <summary>
        /// Metoda planuje czynność "Odpoczynek po pracy"
        /// </summary>
        /// <param name="plan">Plan kursu</param>
        /// <param name="tabela">Tablica planowania</param>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="dzien">Aktualny dzień</param>
        /// <param name="jedenKierowca">Czy kurs na jednego kierowcę</param>
        /// <param name="nrKierowcy">Nr kierowcy</param>
        private void odpoczynekPoPracy(Plan plan, Tabela tabela, Kierowca[] kierowcy, string[] dni, int dzien, bool jedenKierowca, int nrKierowcy)
        {
            // After a break under the working-time act the next driving break is 15 minutes
            // shorter, once until krotkiOdpoczynek, zakonczTydzien or idzSpac restore it.
            if (!skrocCzasPrzerwy)
            {
                skrocCzasPrzerwy = true;
                czasPrzerw -= 15;
            }
            // Row kind 4, like the other rests, with przerwaPracowniczaPo in the label and the
            // working-time rest as its length.
            tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Odpoczynek po " + this.przerwaPracowniczaPo + " min pracy", ""+this.dlugoscPrzerwyPracowniczej+" min", "", 4, plan.zwrocAktualnaGodzine(), this.dlugoscPrzerwyPracowniczej, jedenKierowca, nrKierowcy);
            kierowcy[0].przerwa();
            kierowcy[1].przerwa();
            // The plan advances by the break the row shows.
            plan.innaCzynnosc(this.dlugoscPrzerwyPracowniczej);
        }

        /// <summary>
        /// Metoda planuje czynność
        /// </summary>
        /// <param name="plan">Plan kursu</param>
        /// <param name="tabela">Tablica planowania</param>
        /// <param name="kierowca">Kierowca wykonujący czynność</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="dzien">Aktualny dzień</param>
        /// <param name="nazwa">Nazwa czynności</param>
        /// <param name="odcinek">Odcinek dzielnicy wykonana czynność</param>
        /// <param name="czas">Czas trwania czynności</param>
        /// <param name="jedenKierowca">Czy kurs na jednego kierowcę</param>
        /// <param name="nrKierowcy">Nr kierowcy</param>
        /// <param name="wliczaSie">Czy czynność wlicza się do czasu prowadzenia pojazdu</param>
        private void czynnosc(Plan plan, Tabela tabela, Kierowca kierowca, string[] dni, int dzien,
                              string nazwa, string odcinek, double czas, bool jedenKierowca, int nrKierowcy, bool wliczaSie)
        {
            // There are three cases. A counted activity is row kind 2 and adds to the driver's
            // working time. An uncounted one is kind 3 and adds nothing when wliczac is false.
            // Otherwise it is kind 3 but still adds working time.
            if(wliczaSie)
            {
                tabela.wypiszWiersz(dni, plan.zwrocDzien(), nazwa, "" + czas + " min", "", 2, plan.zwrocAktualnaGodzine(), czas, jedenKierowca, nrKierowcy);
                kierowca.innyOkresPracy(czas);
            }
            else if(!wliczaSie && !this.wliczac)
            {
                tabela.wypiszWiersz(dni, plan.zwrocDzien(), nazwa, "" + czas + " min", "", 3, plan.zwrocAktualnaGodzine(), czas, jedenKierowca, nrKierowcy);
            }
            else
            {
                tabela.wypiszWiersz(dni, plan.zwrocDzien(), nazwa, "" + czas + " min", "", 3, plan.zwrocAktualnaGodzine(), czas, jedenKierowca, nrKierowcy);
                kierowca.innyOkresPracy(czas);
            }
            // The plan clock advances by the activity's length in every case.
            plan.innaCzynnosc(czas);
        }
        /// <summary>
        /// Metoda planuje wpisuje zakończenie tygodnia w planie kursu
        /// </summary>
        /// <param name="plan">Plan kursu</param>
        /// <param name="tabela">Tablica planowania</param>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="dzien">Aktualny dzień</param>
        /// <param name="jedenKierowca">Czy kurs na jednego kierowcę</param>
        /// <param name="nrKierowcy">Nr kierowcy</param>
        private void zakonczTydzien(Plan plan, Tabela tabela, Kierowca[] kierowcy, string[] dni, int dzien, bool jedenKierowca, int nrKierowcy)
        {
            // In the two-driver run the weekly rest row is written for both drivers.
            if(!jedenKierowca)
            {
                nrKierowcy = 12;
            }
            // Ends any shortened break before the rest, so the next break is full length again.
            if(this.skrocCzasPrzerwy)
            {
                this.skrocCzasPrzerwy = false;
                this.czasPrzerw += 15;
            }
            tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Odpoczynek tygodniowy", this.odpoczynekTydzien.ToString()+" min", "", 4, plan.zwrocAktualnaGodzine(), this.odpoczynekTydzien, jedenKierowca, nrKierowcy);
            kierowcy[0].zakonczTydzien();
            kierowcy[1].zakonczTydzien();
            // Both drivers and the plan start a new week after the weekly rest.
            plan.zakonczTydzien(this.odpoczynekTydzien);
            //KONIEC JAZDY: DO TYGODNIA
        }
        /// <summary>
        /// Metoda planuje odpoczynek kierowcy
        /// </summary>
        /// <param name="plan">Plan kursu</param>
        /// <param name="tabela">Tablica planowania</param>
        /// <param name="kierowcy">Tablica kierowców</param>
        /// <param name="dni">Tablica dni</param>
        /// <param name="dzien">Aktualny dzień</param>
        /// <param name="jedenKierowca">Czy kurs na jednego kierowcę</param>
        /// <param name="nrKierowcy">Nr kierowcy</param>
        private void idzSpac(Plan plan, Tabela tabela, Kierowca[] kierowcy, string[] dni, int dzien, bool jedenKierowca, int nrKierowcy)
        {
            // In the two-driver run the daily rest row is written for both drivers, and the
            // shortened break is restored as in zakonczTydzien.
            if (!jedenKierowca)
            {
                nrKierowcy = 12;
            }
            if (this.skrocCzasPrzerwy)
            {
                this.skrocCzasPrzerwy = false;
                this.czasPrzerw += 15;
            }
            // dziennyOdpoczynek holds the two-driver value during the second run, because generuj
            // overwrites it.
            tabela.wypiszWiersz(dni, plan.zwrocDzien(), "Odpoczynek dzienny",this.dziennyOdpoczynek.ToString()+ " min", "", 4, plan.zwrocAktualnaGodzine(),this.dziennyOdpoczynek,jedenKierowca,nrKierowcy);
            kierowcy[0].idzSpac();
            kierowcy[1].idzSpac();
            // Both drivers' daily counters and the plan move on past the daily rest.
            plan.idzSpac(this.dziennyOdpoczynek);
        }
        /// <summary>
        /// Na podstawie tekstówego zapisu dnia zwraca numer dnia
        /// </summary>
        /// <returns>Numer dnia tygodnia</returns>
        private int dzienPoczatkowyToInt()
        {
            // Only the exact Polish names match; any other text, "Niedziela" included, gives 6.
            if(dzienWyjazdu == "Poniedziałek")
            {
                return 0;
            }
            else if(dzienWyjazdu == "Wtorek")
            {
                return 1;
            }
            else if(dzienWyjazdu == "Środa")
            {
                return 2;
            }
            else if(dzienWyjazdu == "Czwartek")
            {
                return 3;
            }
            else if(dzienWyjazdu == "Piątek")
            {
                return 4;
            }
            else if(dzienWyjazdu == "Sobota")
            {
                return 5;
            }
            else
            {
                return 6;
            }
        }
        /// <summary>
        /// Metoda przelicza ilość dodatkowych czynności na podstawie czynności cyklicznych
        /// </summary>
        private void zwiekszWykazCzynnosciNaPodstawieCyklicznosciWystepowania()
        {
            // Each repeating entry i adds Floor(distance / interval) - 1 copies at 2, 3 and more
            // times the interval. For example, 1000 km with an entry every 300 km adds entries at
            // 600 and 900 km besides the one at 300.
            for(int i=0; i<cyklicznoscOkresow.Count;i++)
            {
                if(cyklicznoscOkresow[i])
                {
                    // Copies are appended during the loop, but cyklicznoscOkresow is not extended,
                    // so the outer loop visits only the entered entries.
                    for(int j=0; j<Math.Floor(odlegloscDoCelu/wystepowanieOkresow[i])-1 ; j++)
                    {
                        nazwyOkresow.Add(nazwyOkresow[i]);
                        czasOkresow.Add(czasOkresow[i]);
                        wystepowanieOkresow.Add((j + 2) * wystepowanieOkresow[i]);
                        wliczaSie.Add(wliczaSie[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Metoda sprawdza czy dalsze planowanie nie jest potrzebne
        /// </summary>
        /// <param name="przejechaneKm">Ile dotychczas przejechano</param>
        /// <returns>Czy dalsze planowanie jest bezcelowe</returns>
        private bool sprawdzCzyZakonczono(double przejechaneKm)
        {
            // The run is done only when the distance is reached and no unhandled activity sits
            // exactly at the target kilometre. For example, an unloading at 800 km on an 800 km
            // run keeps the loop going until it is planned.
            if(przejechaneKm >= this.odlegloscDoCelu)
            {
                for(int i=0;i<obsluzone.Count; i++)
                {
                    if(!obsluzone[i] && this.wystepowanieOkresow[i] == this.odlegloscDoCelu)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Metoda sprawdza czy przy rozładunku należy czekać na odbiorcę
        /// </summary>
        /// <param name="aktualnaGodzina">Aktualna godzina</param>
        /// <returns>Czy trzeba czekać na odbiorcę</returns>
        private bool sprawdzCzyTrzebaPoczekacNaOdbiorce(int aktualnaGodzina)
        {
            // Only whole hours count: the strings lose ":00" and the arrival minute is ignored, so
            // with a window ending at 15 an arrival at 14:59 needs no wait.
            if(odbiorcaCzynnyDo == odbiorcaCzynnyOd)
            {
                return false;
            }
            else
            {
                // A from hour below the to hour means a window within one day, open while from <=
                // hour < to.
                if(int.Parse(odbiorcaCzynnyOd.Replace(":00", "")) < int.Parse(odbiorcaCzynnyDo.Replace(":00", "")))
                {
                    //od 8... do 15
                    if(aktualnaGodzina >= int.Parse(odbiorcaCzynnyOd.Replace(":00",""))
                       && aktualnaGodzina < int.Parse(odbiorcaCzynnyDo.Replace(":00", "")))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    //od 20... ... do 5... ...
                    if (aktualnaGodzina >= int.Parse(odbiorcaCzynnyOd.Replace(":00", ""))
                       || aktualnaGodzina < int.Parse(odbiorcaCzynnyDo.Replace(":00", "")))
                    {
                        // A window across midnight, for example 20 to 5, is open when the hour is
                        // 20 or later or before 5.
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }
        #endregion
    }
}
