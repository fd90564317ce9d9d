using System;
using System.Windows.Forms;

namespace CzasPracyKierowcy
{
    class ObslugaTextBox
    {

        public ObslugaTextBox() { 
        
        }

        /// <summary>
        /// Sprawdzanie czy wprowadzana wartość jest liczbą całkowitą.
        /// </summary>
        /// <param name="e"></param>
        public void sprawdzCzyZnakJestLiczba(KeyPressEventArgs e)
        {
            // Filters one keystroke: setting Handled stops the character from reaching the text
            // box.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))         //Jeśli wprowadzana wartość to nie liczba...
            {
                // Backspace must pass through, otherwise the user could not delete digits.
                if (e.KeyChar != '\b')                         //... i nie jest użyty backspace
                {
                    e.Handled = true;           //... nie wyświetlaj znaku;
                }
            }
        }



        /// <summary>
        /// Sprawdzanie czy wprowadzana wartość jest prawidłowa liczba: całkowita i zmienno przecinkowa.
        /// </summary>
        /// <param name="e"></param>
        public void sprawdzCzyZnakJestLiczbaWymierna(KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))         //Jeśli wprowadzana wartość to nie liczba...
            {
                // Both comma and period are let through, and nothing limits how many, so text like
                // "1,2.3" can still be typed.
                if (e.KeyChar != '\b' && e.KeyChar != ',' && e.KeyChar != '.')    //... i nie jest użyty backspace i końcówka przecinka lub kropki
                {
                    e.Handled = true;           //... nie wyświetlaj znaku;
                }
            }
        }


        /// <summary>
        /// Any text Int32.Parse rejects (empty, decimal, too large) becomes 0 and the box is
        /// rewritten to "0".
        /// </summary>
        public int sprawdzCzyInt(TextBox tb)
        {
            int a;
            try
            {
                a = Int32.Parse(tb.Text);
            }
            catch
            {
                a = 0;
                tb.Text = "0";
            }
            return a;

        }



        public void przeliczNaGodziny(TextBox tb, Label label)
        {
            if (tb.Text.Length > 0)
            {
                try
                {
                    // Example: "135" gives "min  (2 godz 15 min)"; "120" gives "min  (2 godz)"
                    // because a zero remainder is omitted.
                    label.Text = "min  (" + Math.Floor(Double.Parse(tb.Text) / 60) + " godz";
                    if (Math.Floor(Double.Parse(tb.Text)) % 60 > 0)
                        label.Text += " " + Math.Floor(Double.Parse(tb.Text)) % 60 + " min";
                    label.Text += ")";
                }
                catch
                {
                    // Unparsable text falls back to the bare unit label.
                    label.Text = "min";
                }
            }
            else
            {
                label.Text = "min";
            }
        }
    }
}
