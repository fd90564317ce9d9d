using System;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using System.Drawing;
using CzasPracyKierowcy.Properties;
using Microsoft.Win32;

namespace CzasPracyKierowcy
{
    /// <summary>
    /// Klasa reprezentująca funkcje związane z tworzeniem tabeli w raporcie.
    /// </summary>
    class Tabela
    {
        /// <summary>
        /// Tworzy nową instancję klasy <see cref="CzasPracyKierowcy.Tabela"/>.
        /// </summary>
        /// <param name="tabela">Referencja na tabelę.</param>
        public Tabela(Table tabela)
        {
            this.tabela = tabela;            
        }

        /// <summary>
        /// Wypisuje nagłówki dla pojedynczego kierowcy.
        /// </summary>
        public void wypiszNaglowkiJednegoKierowcy()
        {
            tabela.Borders.Color = Colors.Black;
            tabela.Borders.Width = 0.25;
            tabela.Borders.Left.Width = 0.5;
            tabela.Borders.Right.Width = 0.5;
            tabela.Rows.LeftIndent = 0;

           // Only the first column is centred; the heading row sets centring for its own cells
           // separately.
           tabela.AddColumn("2cm").Format.Alignment = ParagraphAlignment.Center;
            // These six columns match cells 0 to 5 that the one-driver rows fill.
            tabela.AddColumn("3cm");
            tabela.AddColumn("3,5cm");
            tabela.AddColumn("3cm");
            tabela.AddColumn("3cm");
            tabela.AddColumn("2cm");
            Row row = tabela.AddRow();
            // HeadingFormat makes the header row repeat at the top of every page of the table.
            row.HeadingFormat = true;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.VerticalAlignment = VerticalAlignment.Center;
            row.Format.Font.Bold = false;
            row.Cells[0].AddParagraph("Dzień");
            row.Cells[1].AddParagraph("Godzina");
            row.Cells[2].AddParagraph("Czynność");
            row.Cells[3].AddParagraph("Przejechane na odcinkach");
            row.Cells[4].AddParagraph("Przejechane narastająco");
            row.Cells[5].AddParagraph("Uwagi");            
        }

        /// <summary>
        /// Wypisuje nagłówki dla dwóch kierowców.
        /// </summary>
        public void wypiszNaglowkiDwochKierowcow()
        {
            tabela.Borders.Color = Colors.Black;
            tabela.Borders.Width = 0.25;            
            tabela.Borders.Left.Width = 0.5;
            tabela.Borders.Right.Width = 0.5;            
            tabela.Rows.LeftIndent = 0;

            // These eight column widths must match the eight cells filled per row in the
            // two-driver mode.
            tabela.AddColumn("2cm").Format.Alignment = ParagraphAlignment.Center;            
            tabela.AddColumn("2cm");
            tabela.AddColumn("3cm");
            tabela.AddColumn("2,5cm");
            tabela.AddColumn("2,5cm");
            tabela.AddColumn("2,5cm");
            tabela.AddColumn("1,5cm");
            tabela.AddColumn("1,5cm");

            Row row = tabela.AddRow();
            row.HeadingFormat = true;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.VerticalAlignment = VerticalAlignment.Center;
            row.Format.Font.Bold = false;
            row.Cells[0].AddParagraph("Dzień");
            row.Cells[1].AddParagraph("Godzina");
            row.Cells[2].AddParagraph("Czynność");
            row.Cells[3].AddParagraph("Odcinki");
            row.Cells[4].AddParagraph("Narastająco");            
            row.Cells[5].AddParagraph("Kierowca");            
            row.Cells[6].AddParagraph("Uwagi - K1");
            row.Cells[7].AddParagraph("Uwagi - K2");            
        }


        /// <summary>
        /// Tworzy wiersz tabeli.
        /// </summary>
        /// <param name="dni">Tablica dni tygodnia posortowana od niedzieli (0) do soboty (6).</param>
        /// <param name="dzien">Dzień tygodnia.</param>
        /// <param name="nazwa">Nazwa czynności.</param>
        /// <param name="odcinek">Już przejechany odcinek.</param>
        /// <param name="narastajaco">Przejechany dystans w km narastająco.</param>
        /// <param name="typ">Typ czynności czyli jazda, gotowość, praca, przerwa.</param>
        /// <param name="aktualnaGodzina">Aktualna godzina.</param>
        /// <param name="czas">Czas trwania czynności.</param>
        /// <param name="jeden">jeden=true jeśli tylko kierowca jeden
        /// jeden=false dwóch kierowców</param>
        /// <param name="nrKierowcy">Numer kierowcy (1,2,0 lub 12 dla obu).</param>
        public void wypiszWiersz(string[] dni, int dzien, string nazwa, string odcinek, string narastajaco, int typ, DateTime aktualnaGodzina, double czas, bool jeden, int nrKierowcy)
        {
            string napisDzien;
            // Counts how many whole days past midnight the activity ends, for example 22:00 plus
            // 180 minutes gives 1500 / 1440 = 1. There is no 0.99 margin here, unlike
            // Plan.inkrementujDzien, so an end exactly at midnight is treated as the same day.
            int przerzucenie = (int)(((aktualnaGodzina.Hour*60) + aktualnaGodzina.Minute + czas)/1440);            
            if ((przerzucenie % 7) > 0)
            {
                // The label shows a day range such as start-end when the activity runs past
                // midnight. dni must hold seven entries indexed 0 to 6.
                napisDzien = dni[dzien] + "-" + dni[(dzien + przerzucenie) % 7];
            }
            else
            {
                napisDzien = dni[dzien];
            }

            // The first five cells are always filled here; the caller's mode decides which columns
            // come after them.
            Row row = stworzWiersz(napisDzien, nazwa, odcinek, narastajaco, aktualnaGodzina, czas);
            if (jeden)
            {
                wypiszWierszJedenKierowca(typ, row);
            }
            else
            {
                wypiszWierszDwochKierowcow(typ, nrKierowcy, row);
            }
        }

        /// <summary>
        /// Tworzy pojedynczy wiersz.
        /// </summary>
        /// <param name="dzien">Dzien tygodnia.</param>
        /// <param name="nazwa">Nazwa czynności.</param>
        /// <param name="odcinek">Ostatni przejechany odcinek.</param>
        /// <param name="narastajaco">Przejechany dystans w km narastająco.</param>
        /// <param name="aktualnaGodzina">Aktualna godzina.</param>
        /// <param name="czas">Czas trwania czynności.</param>
        /// <returns>Referencja na utworzony wiersz</returns>
        private Row stworzWiersz(string dzien, string nazwa, string odcinek, string narastajaco, DateTime aktualnaGodzina, double czas)
        {
            Row row = tabela.AddRow();

            // A data row is not a heading row, so only the header row repeats on every page.
            row.HeadingFormat = false;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.VerticalAlignment = VerticalAlignment.Center;                        
            
            row.Cells[0].AddParagraph(dzien);            
            if (czas > 0)
            {
                // When the duration is positive the time cell shows start and end; with zero
                // duration it shows only the start time.
                row.Cells[1].AddParagraph(aktualnaGodzina.ToShortTimeString() + "-" + aktualnaGodzina.AddMinutes(czas).ToShortTimeString());
            }
            else
            {
                row.Cells[1].AddParagraph(aktualnaGodzina.ToShortTimeString());
            }
            row.Cells[2].AddParagraph(nazwa);
            row.Cells[3].AddParagraph(odcinek);
            row.Cells[4].AddParagraph(narastajaco);

            return row;
        }

        /// <summary>
        /// Wypisuje wiersz dla jednego kierowcy.
        /// </summary>
        /// <param name="row">Referencja na wiersz.</param>
        /// <param name="typ">Typ czynności: jazda, gotowość, praca, odpoczynek.</param>
        private void wypiszWierszJedenKierowca(int typ, Row row)
        {
            // A negative typ means the activity has no icon, so the cell is left with an empty
            // paragraph.
            if (typ >= 0)
            {                
                // MigraDoc accepts inline image data as a "base64:" string, so no temporary file
                // is written.
                row.Cells[5].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(typ)));                
            }
            else
            {
                row.Cells[5].AddParagraph("");
            } 
        }

        /// <summary>
        /// Wypisuje wiersz dla dwóch kierowców.
        /// </summary>
        /// <param name="row">Referencja na wiersz.</param>
        /// <param name="typ">Typ czynności: jazda, gotowość, praca, odpoczynek.</param>
        /// <param name="nrKierowcy">Numer kierowcy (1,2,0 lub 12 dla obu).</param>
        private void wypiszWierszDwochKierowcow(int typ, int nrKierowcy, Row row)
        {                      
            // The value 12 means both drivers; any other number is printed as it is.
            if (nrKierowcy != 12)
            {
                row.Cells[5].AddParagraph(nrKierowcy.ToString());
            }
            else
            {
                row.Cells[5].AddParagraph("1 i 2");                    
            }

            // typ 4 is shown in both drivers' columns. For other non-negative types, the active
            // driver gets the activity icon and the other driver gets the type-3 icon.
            if (typ >= 0 && typ != 4)
            {
                // Any driver number other than 1, including 0 and 12, puts the activity icon in
                // the second driver's column.
                if (nrKierowcy == 1)
                {
                    row.Cells[6].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(typ)));

                    // This passes the bitmap itself, so the Bitmap overload is called and typ is
                    // not mapped again.
                    row.Cells[7].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(Properties.Resources._3)));                       
                }
                else
                {
                    row.Cells[6].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(Properties.Resources._3)));

                    row.Cells[7].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(typ)));                        
                }
            }
            else
            {   
                if (typ == 4)
                {
                    row.Cells[6].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(Properties.Resources._4)));

                    row.Cells[7].AddImage("base64:" + Convert.ToBase64String(pobierzObrazekZZasobow(Properties.Resources._4)));                        
                }
                else
                {
                    row.Cells[6].AddParagraph("");

                    row.Cells[7].AddParagraph("");                        
                }                    
            }                               
        }



        /// <summary>
        /// Pobiera z zasobów odpowiedni obrazek na podstawie typu czynności.
        /// </summary>
        /// <param name="typ">Rodzaj czynności: jazda, praca, gotowość, odpoczynek.</param>
        /// <returns>Obrazek czynności jako tablica bajtów.</returns>
        private byte[] pobierzObrazekZZasobow(int typ)
        {            
            // Types 1 to 3 map to their own resources, and any other value falls back to the
            // type-4 image.
            if (typ == 1)
            {
                return pobierzObrazekZZasobow(Resources._1);
            }
            if (typ == 2)
            {
                return pobierzObrazekZZasobow(Resources._2);
            }
            if (typ == 3)
            {
                return pobierzObrazekZZasobow(Resources._3);
            }
            return pobierzObrazekZZasobow(Resources._4);
        }

        /// <summary>
        /// Zamienia podaną bitmapę na tablicę bajtów.
        /// </summary>
        /// <param name="obrazek">Bitmapa danego obrazka.</param>
        /// <returns>Obrazek jako tablica bajtów.</returns>
        private byte[] pobierzObrazekZZasobow(Bitmap obrazek)
        {
            // ImageConverter turns the bitmap into a byte array in an encoded image format, which
            // is what the base64 image string needs.
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(obrazek, typeof(byte[]));          
        }                                                                     

        private Table tabela;          
    }
}
