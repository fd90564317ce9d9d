/*
 * Shows Windows Forms dialogs that all share one window title and differ only in icon and buttons.
 * error, ok and warning show an OK box and return nothing, while pytanie returns the user's
 * choice.
 */
namespace CzasPracyKierowcy
{
    class MessageBox
    {
        public MessageBox() {
            
        }

        public void error(string treść)
        {
            // Fully qualified, because inside this class the bare name MessageBox would refer to
            // this class, not the Windows Forms one.
            System.Windows.Forms.MessageBox.Show(treść, "Kalkulacja czasu pracy kierowców", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
        }

        public void ok(string treść)
        {
            System.Windows.Forms.MessageBox.Show(treść, "Kalkulacja czasu pracy kierowców", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        public void warning(string treść)
        {
            System.Windows.Forms.MessageBox.Show(treść, "Kalkulacja czasu pracy kierowców", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        public System.Windows.Forms.DialogResult pytanie(string treść)
        {
            // The caller branches on the returned DialogResult, Yes or No.
            return System.Windows.Forms.MessageBox.Show(treść, "Kalkulacja czasu pracy kierowców", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
        }



    }
}
