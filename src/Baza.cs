using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace CzasPracyKierowcy
{
    /// <summary>
    /// Klasa przechowująca dodatkowe czynności (nazwa, czas, kilometr, cykliczność, wliczanie) w pliku
    /// w folderze danych aplikacji użytkownika.
    /// </summary>
    public class Baza
    {
        /// <summary>
        /// Tworzy nową instancję klasy <see cref="CzasPracyKierowcy.Baza"/> i wczytuje zapisane czynności, jeśli plik istnieje.
        /// </summary>
        public Baza()
        {
            plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CzasPracyKierowcy", "okresy.xml");
            okresy = new DataTable("Okresy");
            okresy.Columns.Add("Nazwa", typeof(string)).DefaultValue = "";
            okresy.Columns.Add("Minuty", typeof(int)).DefaultValue = 0;
            okresy.Columns.Add("Km", typeof(double)).DefaultValue = 0.0;
            okresy.Columns.Add("Cykliczna", typeof(bool)).DefaultValue = false;
            okresy.Columns.Add("Wliczana", typeof(bool)).DefaultValue = false;
            if (File.Exists(plik))
            {
                okresy.ReadXml(plik);
            }
        }

        /// <summary>
        /// Zwraca tabelę dodatkowych czynności.
        /// </summary>
        /// <returns>Tabela dodatkowych czynności</returns>
        public DataTable zwrocOkresy()
        {
            return okresy;
        }

        /// <summary>
        /// Zwraca wiersze dodatkowych czynności w kolejności ich wpisania.
        /// </summary>
        /// <returns>Wiersze dodatkowych czynności</returns>
        public List<DataRow> zwrocWierszeOkresow()
        {
            return okresy.Rows.Cast<DataRow>().ToList();
        }

        /// <summary>
        /// Zwraca nazwy dodatkowych czynności w kolejności ich wpisania.
        /// </summary>
        /// <returns>Nazwy dodatkowych czynności</returns>
        public List<string> zwrocNazwyDodatkowychOkresow()
        {
            return zwrocWierszeOkresow().Select(w => w["Nazwa"].ToString()).ToList();
        }

        /// <summary>
        /// Zapisuje dodatkowe czynności do pliku.
        /// </summary>
        public void zapisz()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            okresy.WriteXml(plik, XmlWriteMode.WriteSchema);
        }

        private string plik;
        private DataTable okresy;
    }
}
