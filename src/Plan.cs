using System;

namespace CzasPracyKierowcy
{
    /// <summary>
    /// Klasa reprezentująca plan pracy kierowcy, która na raporcie będzie miała postać pojedynczego wiersza.
    /// </summary>
    class Plan
    {
        /// <summary>
        /// Tworzy nową instancję klasy <see cref="CzasPracyKierowcy.Plan"/>.
        /// </summary>
        /// <param name="aktualnaGodzina">Aktualna godzina.</param>
        /// <param name="dzien">Aktualny dzień tygodnia.</param>
        public Plan(DateTime aktualnaGodzina, int dzien)
        {
            // Every counter starts at zero, so a new plan always begins a fresh day and week at
            // the given clock time.
            this.dzien = dzien;
            this.przejechaneKm = 0;
            this.minutyOdRozpoczeciaDnia = 0;
            this.minutyOdRozpoczeciaTygodnia = 0;
            this.aktualnaGodzina = aktualnaGodzina;
        }

        /// <summary>
        /// Wykonuje czynność - jazda, przejechane kilometry oraz ilość minut jazdy zostaja powiększone o dany czas
        /// </summary>
        /// <param name="km">Ilość pokonanych kilometrów</param>
        /// <param name="minuty">Czas w minutach, który upłynął</param>
        public void jazda(double km, double minuty)
        {
            przejechaneKm += km;
            // Driving counts towards both the daily and the weekly totals; only idzSpac and
            // zakonczTydzien reset them.
            minutyOdRozpoczeciaDnia += minuty;
            minutyOdRozpoczeciaTygodnia += minuty;
            // Must run before aktualnaGodzina is moved, because the day shift is computed from the
            // start time of the activity.
            inkrementujDzien(minuty);
            aktualnaGodzina = aktualnaGodzina.AddMinutes(minuty);
        }

        /// <summary>
        /// Wykonuje czynność inną niż jazda - ilość minut jazdy zostaje powiększona o dany czas.
        /// </summary>
        /// <param name="minuty">Czas w minutach, który upłynął</param>
        public void innaCzynnosc(double minuty)
        {
            // Same bookkeeping as driving, but without any kilometres.
            this.minutyOdRozpoczeciaDnia += minuty;
            this.minutyOdRozpoczeciaTygodnia += minuty;            
            inkrementujDzien(minuty);
            aktualnaGodzina = aktualnaGodzina.AddMinutes(minuty);
        }

        /// <summary>
        /// Inkrementuje dzień tygodnia jeśli czynność wychodzi poza podany dzień.
        /// </summary>
        /// <param name="minuty">Minuty czynności, którą wykonywał kierowca.</param>
        public void inkrementujDzien(double minuty)
        {
            // The day advances by how many midnights the activity crosses, taken from the clock
            // before this call, so callers must call this before moving aktualnaGodzina. Example:
            // 23:00 plus 90 minutes gives (1380 + 90 + 0.99) / 1440 = 1, one day later; 120
            // minutes from 0:00 gives 0. The result stays within 0 to 6 with Sunday as 0.
            this.dzien = (dzien  + (int)(((aktualnaGodzina.Hour * 60) + aktualnaGodzina.Minute + minuty + 0.99)/1440)) % 7;  //0.99 jako zabezpieczenie przy wartości całkowitych
        }

        /// <summary>
        /// Wykonuje czynność - kierowca idzie spać, ilość minut jazdy liczona od początku dnia zostaje wyzerowana.
        /// </summary>
        /// <param name="minuty"> Minuty jazdyy, którą musi odpoczywać kierowca, aby ilość minut jazdy liczona od początku dnia była równa 0.</param>
        public void idzSpac(double minuty)
        {
            // A daily rest resets only the daily counter, and its minutes still add to the weekly
            // total.
            minutyOdRozpoczeciaDnia = 0;
            minutyOdRozpoczeciaTygodnia += minuty;            
            inkrementujDzien(minuty);
            aktualnaGodzina = aktualnaGodzina.AddMinutes(minuty);
        }

        /// <summary>
        /// Wykonuje czynność - kierowca odpoczynek tygodniowy, ilość minut jazdy liczona od początku dnia, ilość minut jazdy liczona od początku tygodnia zostaje wyzerowana
        /// </summary>
        /// <param name="minuty">Minuty jazdy, którą musi odpoczywać kierowca, aby ilość minut jazdy liczona od początku dnia oraz od początku tygodnia, była liczona od nowa, równa 0.</param>
        public  void zakonczTydzien( double minuty)
        {
            // A weekly rest resets both counters and does not count towards the new week.
            minutyOdRozpoczeciaDnia = 0;
            minutyOdRozpoczeciaTygodnia = 0;
            inkrementujDzien(minuty);
            aktualnaGodzina = aktualnaGodzina.AddMinutes(minuty);
        }

        /// <summary>
        /// Zwraca minuty, które liczone są od rozpoczęcia bieżącego dnia.
        /// </summary>
        /// <returns>Zwraca minuty, które liczone są od rozpoczęcia bieżącego dnia</returns>
        public double zwrocMinutyOdRozpoczeciaDnia()
        {
            return minutyOdRozpoczeciaDnia;
        }


        /// <summary>
        /// Zwraca minuty, które liczone są dla bieżącego tygodnia.
        /// </summary>
        /// <returns>Zwraca minuty, które liczone są od rozpoczęcia bieżącego tygodnia </returns>
        public double zwrocMinutyOdRozpoczeciaTygodnia()
        {
            return minutyOdRozpoczeciaTygodnia;
        }

        /// <summary>
        /// Zwraca aktualną godzinę.
        /// </summary>
        /// <returns>Zwraca aktualną godzinę</returns>
        public DateTime zwrocAktualnaGodzine()
        {            
            return aktualnaGodzina;
        }

        /// <summary>
        /// Zwraca bieżący dzień tygodnia.
        /// </summary>
        /// <returns> Zwraca bieżący dzień tygodnia </returns>
        public int zwrocDzien()
        {
            return dzien;
        }

        /// <summary>
        /// Zwraca przejechane kilometry.
        /// </summary>
        /// <returns>Zwraca przejechane kilometry</returns>
        public double zwrocPrzejechaneKm()
        {
            return przejechaneKm;
        }       
        
        private double przejechaneKm;
        /// <summary>
        /// Dzień tygodnia.
        /// </summary>
        private int dzien;
        /// <summary>
        /// Ilosć minut jazdy liczone od momentu rozpoczęcia dnia.
        /// </summary>
        private double minutyOdRozpoczeciaDnia;
        /// <summary>
        /// Ilość minut jazdy liczone od początku tygodnia.
        /// </summary>
        private double minutyOdRozpoczeciaTygodnia;
        /// <summary>
        /// Aktualna godzina
        /// </summary>
        private DateTime aktualnaGodzina;
    }
}
