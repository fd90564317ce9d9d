/*
 * Checks trip planning, from the Kierowca and Plan counters up to the one-driver table and the
 * generated report. Most tests build input with Pomocnik.nowyPdf, which sets a Monday 08:00 start,
 * loading, refuelling every 500 km and unloading, 270 minutes of driving before a 45-minute break,
 * a 660-minute daily rest and 70 km/h. They then read the plan back as rows with the header
 * skipped. Planning runs under a 30-second limit, so a plan that never ends fails instead of
 * hanging.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CzasPracyKierowcy.Tests
{
    public class PlanowanieTests
    {
        [Fact]
        public void raportZawieraZalozeniaIObaPlany()
        {
            string katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logo.png"), Path.Combine(katalog, "logo.png"));

            Pomocnik.wTerminie(Pomocnik.nowyPdf(3333, Path.Combine(katalog, "raport.pdf"), Path.Combine(katalog, "logo.png")).generuj);

            string tekst = Pomocnik.tekstPdf(Path.Combine(katalog, "raport.pdf"));
            Assert.Contains("Kalkulacja czasu pracy kierowców", tekst);
            Assert.Contains("Odległość do celu - 3333 km", tekst);
            Assert.Contains("Jeden kierowca", tekst);
            Assert.Contains("Dwóch kierowców", tekst);
            // Splitting gives one piece more than there are matches, so 2 means one arrival row in
            // each plan.
            Assert.Equal(2, tekst.Split(new[] { "Dojazd na" }, StringSplitOptions.None).Length - 1);
            // IndexOf returns -1 when the text is missing, so this passes only if unloading
            // appears after the two-driver heading.
            Assert.True(tekst.IndexOf("Rozładunek", tekst.IndexOf("Dwóch kierowców")) > 0);
            // The header row repeats on each page of both tables.
            Assert.Equal(4, tekst.Split(new[] { "Czynność" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void kierowcaLiczyJazdePraceIPrzerwy()
        {
            Kierowca kierowca = new Kierowca();
            kierowca.jedz(100);
            kierowca.innyOkresPracy(30);
            // Driving adds to the day, the week and the time since a break, while other work adds
            // only to the last: 100 + 30 = 130.
            Assert.Equal(new double[] { 100, 100, 130 }, new[] { kierowca.zwrocPrzejechaneMinutyWDniu(), kierowca.zwrocPrzejechaneMinutyWTygodniu(), kierowca.zwrocCzasPracyOdOstatniejPrzerwy() });
            kierowca.przerwa();
            kierowca.jedz(50);
            Assert.Equal(50, kierowca.zwrocCzasPracyOdOstatniejPrzerwy());
            kierowca.idzSpac();
            // The daily rest clears the day's driving and the time since a break, but the week
            // keeps 100 + 50 = 150.
            Assert.Equal(new double[] { 0, 150, 0 }, new[] { kierowca.zwrocPrzejechaneMinutyWDniu(), kierowca.zwrocPrzejechaneMinutyWTygodniu(), kierowca.zwrocCzasPracyOdOstatniejPrzerwy() });
            kierowca.zakonczTydzien();
            Assert.Equal(0, kierowca.zwrocPrzejechaneMinutyWTygodniu());
        }

        [Fact]
        public void planLiczyDzienTydzienIPrzechodziPrzezPolnoc()
        {
            Plan plan = new Plan(DateTime.Parse("23:00"), 6);
            plan.jazda(70, 90);
            Assert.Equal(0, plan.zwrocDzien());
            // 70 km over 90 minutes from 23:00 ends at 00:30, yet the day counter stays 0 after
            // midnight.
            Assert.Equal(DateTime.Parse("00:30").TimeOfDay, plan.zwrocAktualnaGodzine().TimeOfDay);
            Assert.Equal(70, plan.zwrocPrzejechaneKm());
            plan.innaCzynnosc(30);
            plan.idzSpac(660);
            // 780 = 90 + 30 + 660: the daily rest counts toward the week but restarts the day.
            Assert.Equal(new double[] { 0, 780 }, new[] { plan.zwrocMinutyOdRozpoczeciaDnia(), plan.zwrocMinutyOdRozpoczeciaTygodnia() });
            plan.innaCzynnosc(60);
            plan.zakonczTydzien(2700);
            Assert.Equal(new double[] { 0, 0 }, new[] { plan.zwrocMinutyOdRozpoczeciaDnia(), plan.zwrocMinutyOdRozpoczeciaTygodnia() });
            // By now the clock has passed midnight three times, yet the counter stands at 2 after
            // one daily and one weekly rest.
            Assert.Equal(2, plan.zwrocDzien());
        }

        [Fact]
        public void planJednegoKierowcyMaPrzerwyOdpoczynkiDzienneITygodniowy()
        {
            var wiersze = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(3333));

            // Row 0 is the 60-minute loading, so driving starts at 09:00. 270 minutes at 70 km/h
            // give 315 km, and the last column is the running total.
            Assert.Equal("Pon. | 09:00-13:30 | Jazda | 315 km | 315 km", wiersze[1]);
            Assert.Equal("Pon. | 13:30-14:15 | Odpoczynek po jeździe | 45 min | ", wiersze[2]);
            // 19:15 plus 660 minutes is 06:15 next day, so the row names both days.
            Assert.Contains("Pon.-Wt. | 19:15-06:15 | Odpoczynek dzienny | 660 min | ", wiersze);
            Assert.Contains(wiersze, w => w.Contains("| Odpoczynek tygodniowy | 2700 min |"));
        }

        [Fact]
        public void przerwaWedlugUstawyPrzesuwaZegarOSwojaDlugosc()
        {
            var wiersze = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(500, dlugoscPrzerwyPracowniczej: 20, zaladunek: 120));

            // 120 minutes of loading plus 240 of driving reach 360 minutes of work at 14:00,
            // before the 270-minute driving limit. 240 minutes at 70 km/h is 280 km.
            Assert.Equal("Pon. | 10:00-14:00 | Jazda | 280 km | 280 km", wiersze[1]);
            Assert.Equal("Pon. | 14:00-14:20 | Odpoczynek po 360 min pracy | 20 min | ", wiersze[2]);
            Assert.StartsWith("Pon. | 14:20-", wiersze[3]);
            // The next break after continuous driving is 15 minutes shorter.
            Assert.Contains(wiersze, w => w.Contains("| Odpoczynek po jeździe | 30 min |"));

            // Two work breaks before a driving break shorten it once, and the daily rest restores it.
            var dwiePrzerwy = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(3333, dlugoscPrzerwyPracowniczej: 15, zaladunek: 720));
            Assert.Equal(2, dwiePrzerwy.Count(w => w.Contains("| Odpoczynek po 360 min pracy | 15 min |")));
            Assert.Contains(dwiePrzerwy, w => w.Contains("| Odpoczynek po jeździe | 45 min |"));

            // With ustawa off, no break is inserted for work time.
            var bezUstawy = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(500, ustawa: false, dlugoscPrzerwyPracowniczej: 20, zaladunek: 120));
            Assert.DoesNotContain(bezUstawy, w => w.Contains("Odpoczynek po 360 min pracy"));
        }

        /// <summary>
        /// With an 8:00–16:00 window, the wait runs from 16:53 to 08:00, 427 + 480 = 907 minutes. A
        /// 20:00–5:00 window waits 187 minutes until 20:00. With 0:00–0:00 there is no wait row.
        /// </summary>
        [Theory]
        [InlineData("8:00", "16:00", "Pon.-Wt. | 16:53-08:00 | Oczekiwanie na odbiorcę | 907 min | ")]
        [InlineData("20:00", "5:00", "Pon. | 16:53-20:00 | Oczekiwanie na odbiorcę | 187 min | ")]
        [InlineData("0:00", "0:00", null)]
        public void czekanieNaOdbiorce(string od, string @do, string oczekiwanie)
        {
            var wiersze = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(500, odbiorcaOd: od, odbiorcaDo: @do));

            // Loading to 09:00, 315 km to 13:30, the 45-minute break and the remaining 185 km put
            // arrival at 16:53.
            Assert.Equal("Pon. | 16:53 | Dojazd na miejsce |  | 500 km", wiersze[4]);
            // With no expected wait, this passes only if row 5 is not a wait row; otherwise row 5
            // must match exactly.
            Assert.Equal(oczekiwanie ?? "", wiersze[5].Contains("Oczekiwanie") ? wiersze[5] : "");
        }

        [Fact]
        public void czynnoscCyklicznaWystepujeCoPodanaOdleglosc()
        {
            var wiersze = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(3333));

            // The row before each refuelling holds the running distance in its last cell, giving
            // six stops up to 3000 km of 3333.
            var kmPrzedTankowaniem = wiersze.Select((w, i) => new { w, i }).Where(x => x.w.Contains("| Tankowanie | 30 min |"))
                                            .Select(x => wiersze[x.i - 1].Split('|').Last().Trim()).ToList();
            Assert.Equal(new[] { "500 km", "1000 km", "1500 km", "2000 km", "2500 km", "3000 km" }, kmPrzedTankowaniem);
        }

        [Fact]
        public void rozladunekPrzerwanyKoncemDniaKonczySiePoOdpoczynku()
        {
            var wiersze = Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(3333));

            // The fourth cell holds the length as "N min", which is parsed after the unit is
            // stripped.
            var rozladunek = wiersze.Where(w => w.Contains("| Rozładunek |")).Select(w => double.Parse(w.Split('|')[3].Replace(" min", ""))).ToList();
            Assert.Equal(2, rozladunek.Count);
            Assert.All(rozladunek, m => Assert.True(m > 0));
            // Two non-empty unloading parts, with the plan ending on the second, show one
            // unloading cut in two.
            Assert.Contains("| Rozładunek |", wiersze.Last());
        }
    }
}
