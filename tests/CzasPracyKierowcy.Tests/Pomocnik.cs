using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CzasPracyKierowcy.Tests
{
    /// <summary>Input of an example trip and the means to read a plan back.</summary>
    static class Pomocnik
    {
        public static PDF nowyPdf(double odleglosc, string sciezka = "", string logo = "", bool ustawa = true, string odbiorcaOd = "8:00",
                                  string odbiorcaDo = "16:00", int dlugoscPrzerwyPracowniczej = 30, int zaladunek = 60)
        {
            return new PDF(logo, sciezka,
                new List<string> { "Załadunek", "Tankowanie", "Rozładunek" }, new List<int> { zaladunek, 30, 90 },
                new List<double> { 0, 500, odleglosc }, new List<bool> { false, true, false }, new List<bool> { true, false, true },
                "Poniedziałek", "8:00", odbiorcaOd, odbiorcaDo, 270, 45, 660, 540, odleglosc, 70,
                1440, 1800, 3360, 2700, 540, ustawa, false, 360, dlugoscPrzerwyPracowniczej, false);
        }

        /// <summary>Plans one driver (within a time limit) and returns the table's rows as "day | time | activity | km | km".</summary>
        public static List<string> planJednegoKierowcy(PDF pdf)
        {
            Document dokument = new Document();
            MethodInfo metoda = typeof(PDF).GetMethod("dodajWynikJednegoKierowcy", BindingFlags.NonPublic | BindingFlags.Instance);
            wTerminie(() => metoda.Invoke(pdf, new object[] { dokument }));
            Table tabela = dokument.Sections[0].Elements.OfType<Table>().Single();
            return tabela.Rows.Cast<Row>().Skip(1).Select(w => string.Join(" | ", Enumerable.Range(0, 5).Select(i => tekst(w.Cells[i])))).ToList();
        }

        /// <summary>Fails when the planning does not end in 30 seconds.</summary>
        public static void wTerminie(Action planowanie)
        {
            Assert.True(Task.Run(planowanie).Wait(TimeSpan.FromSeconds(30)), "the plan does not end");
        }

        /// <summary>The text of a PDF file, read with pdftotext.</summary>
        public static string tekstPdf(string sciezka)
        {
            using (Process proces = Process.Start(new ProcessStartInfo("pdftotext", "\"" + sciezka + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string tekst = proces.StandardOutput.ReadToEnd();
                proces.WaitForExit();
                return tekst;
            }
        }

        /// <summary>A private field of a window, such as one of its controls.</summary>
        public static T pole<T>(object okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        private static string tekst(Cell komorka)
        {
            return string.Concat(komorka.Elements.OfType<Paragraph>().SelectMany(p => p.Elements.OfType<Text>()).Select(t => t.Content));
        }

        /// <summary>Runs the action and closes each modal dialog it opens; returns how many were closed.</summary>
        public static int zamknijOkna(Action akcja)
        {
            int zamkniete = 0;
            using (Timer zegar = new Timer { Interval = 200 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        okno.Close();
                        zamkniete++;
                    }
                };
                zegar.Start();
                akcja();
            }
            return zamkniete;
        }
    }
}
