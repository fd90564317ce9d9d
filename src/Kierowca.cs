namespace CzasPracyKierowcy
{
    /// <summary>
    /// Klasa reprezentująca kierowcę: jego czas jazdy w dniu i w tygodniu, czas pracy od ostatniej przerwy
    /// oraz czynność, jaką ma wykonać jako następną.
    /// </summary>
    class Kierowca
    {
        /// <summary>
        /// Tworzy nową instancję klasy <see cref="CzasPracyKierowcy.Kierowca"/>.
        /// </summary>
        public Kierowca()
        {
            // -4 means nothing chosen yet.
            this.nrCzynnosci = -4;
        }

        /// <summary>
        /// Ustawia czynność, jaką kierowca ma wykonać.
        /// </summary>
        /// <param name="nrCzynnosci">-1 jazda, -2 odpoczynek dzienny, -3 odpoczynek tygodniowy, -5 przerwa według ustawy o czasie pracy,
        /// -6 przerwa po jeździe w ciągu, -4 brak decyzji, 0 i więcej numer czynności dodatkowej</param>
        public void ustawCzynnosc(int nrCzynnosci)
        {
            this.nrCzynnosci = nrCzynnosci;
        }

        /// <summary>
        /// Zwraca numer czynności, jaką kierowca ma wykonać.
        /// </summary>
        /// <returns>Numer czynności</returns>
        public int zwrocNrCzynnosciJakaMaWykonac()
        {
            return nrCzynnosci;
        }

        /// <summary>
        /// Zwraca minuty jazdy w bieżącym dniu.
        /// </summary>
        /// <returns>Minuty jazdy w bieżącym dniu</returns>
        public double zwrocPrzejechaneMinutyWDniu()
        {
            return przejechaneMinutyWDniu;
        }

        /// <summary>
        /// Zwraca minuty jazdy w bieżącym tygodniu.
        /// </summary>
        /// <returns>Minuty jazdy w bieżącym tygodniu</returns>
        public double zwrocPrzejechaneMinutyWTygodniu()
        {
            return przejechaneMinutyWTygodniu;
        }

        /// <summary>
        /// Zwraca minuty pracy od ostatniej przerwy.
        /// </summary>
        /// <returns>Minuty pracy od ostatniej przerwy</returns>
        public double zwrocCzasPracyOdOstatniejPrzerwy()
        {
            return czasPracyOdOstatniejPrzerwy;
        }

        /// <summary>
        /// Kierowca jedzie - minuty jazdy w dniu, w tygodniu oraz pracy od przerwy zostają powiększone o dany czas.
        /// </summary>
        /// <param name="minuty">Czas jazdy w minutach</param>
        public void jedz(double minuty)
        {
            przejechaneMinutyWDniu += minuty;
            przejechaneMinutyWTygodniu += minuty;
            czasPracyOdOstatniejPrzerwy += minuty;
        }

        /// <summary>
        /// Kierowca wykonuje inną pracę niż jazda - powiększa się jedynie czas pracy od ostatniej przerwy.
        /// </summary>
        /// <param name="minuty">Czas pracy w minutach</param>
        public void innyOkresPracy(double minuty)
        {
            czasPracyOdOstatniejPrzerwy += minuty;
        }

        /// <summary>
        /// Kierowca ma przerwę - czas pracy od ostatniej przerwy zostaje wyzerowany.
        /// </summary>
        public void przerwa()
        {
            czasPracyOdOstatniejPrzerwy = 0;
        }

        /// <summary>
        /// Kierowca idzie spać - zaczyna nowy dzień, minuty jazdy w dniu i pracy od przerwy zostają wyzerowane.
        /// </summary>
        public void idzSpac()
        {
            przejechaneMinutyWDniu = 0;
            czasPracyOdOstatniejPrzerwy = 0;
        }

        /// <summary>
        /// Kierowca kończy tydzień - zerowane są również minuty jazdy w tygodniu.
        /// </summary>
        public void zakonczTydzien()
        {
            idzSpac();
            przejechaneMinutyWTygodniu = 0;
        }

        /// <summary>
        /// Numer czynności, jaką kierowca ma wykonać.
        /// </summary>
        private int nrCzynnosci;
        /// <summary>
        /// Minuty jazdy w bieżącym dniu.
        /// </summary>
        private double przejechaneMinutyWDniu;
        /// <summary>
        /// Minuty jazdy w bieżącym tygodniu.
        /// </summary>
        private double przejechaneMinutyWTygodniu;
        /// <summary>
        /// Minuty pracy od ostatniej przerwy.
        /// </summary>
        private double czasPracyOdOstatniejPrzerwy;
    }
}
