namespace CzasPracyKierowcy
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbOdleglosc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPredkosc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDzien = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbGodzinaWyjazdu = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbOdbiorcaOd = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbOdbiorcaDo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbMaksymalnyCzasWCiagu = new System.Windows.Forms.TextBox();
            this.lblMaksymalnyCzasWCiagu = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbCzasPrzerw = new System.Windows.Forms.TextBox();
            this.lblCzasPrzerw = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDziennyOdpoczynek = new System.Windows.Forms.TextBox();
            this.lblDziennyOdpoczynek = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbOdpoczynekDziennyDlaDwoch = new System.Windows.Forms.TextBox();
            this.lblOdpoczynekDziennyDlaDwoch = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbMaksymalnyDziennyCzasJazdy = new System.Windows.Forms.TextBox();
            this.lblMaksymalnyDziennyCzasJazdy = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDoba = new System.Windows.Forms.TextBox();
            this.lblDoba = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDoba2 = new System.Windows.Forms.TextBox();
            this.lblDoba2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbMaksTydzien = new System.Windows.Forms.TextBox();
            this.lblMaksTydzien = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbOdpoczynekTydzien = new System.Windows.Forms.TextBox();
            this.lblOdpoczynekTydzien = new System.Windows.Forms.Label();
            this.chkUstawa = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbPrzerwaPracowniczaPo = new System.Windows.Forms.TextBox();
            this.lblPrzerwaPracowniczaPo = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbDlugoscPrzerwyPracowniczej = new System.Windows.Forms.TextBox();
            this.lblDlugoscPrzerwyPracowniczej = new System.Windows.Forms.Label();
            this.chkWliczac = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dgvOkresy = new System.Windows.Forms.DataGridView();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinuty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCykliczna = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWliczana = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label21 = new System.Windows.Forms.Label();
            this.tbLogo = new System.Windows.Forms.TextBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.btnMapa = new System.Windows.Forms.Button();
            this.btnGeneruj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOkresy)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Odległość do celu";
            // 
            // tbOdleglosc
            // 
            this.tbOdleglosc.Location = new System.Drawing.Point(250, 12);
            this.tbOdleglosc.Name = "tbOdleglosc";
            this.tbOdleglosc.Size = new System.Drawing.Size(60, 20);
            this.tbOdleglosc.TabIndex = 0;
            this.tbOdleglosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLiczbaWymierna_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 15);
            this.label2.Name = "label2";
            this.label2.Text = "km";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 41);
            this.label3.Name = "label3";
            this.label3.Text = "Średnia prędkość";
            // 
            // tbPredkosc
            // 
            this.tbPredkosc.Location = new System.Drawing.Point(250, 38);
            this.tbPredkosc.Name = "tbPredkosc";
            this.tbPredkosc.Size = new System.Drawing.Size(60, 20);
            this.tbPredkosc.TabIndex = 1;
            this.tbPredkosc.Text = "70";
            this.tbPredkosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLiczbaWymierna_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(316, 41);
            this.label4.Name = "label4";
            this.label4.Text = "km/h";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 67);
            this.label5.Name = "label5";
            this.label5.Text = "Dzień wyjazdu";
            // 
            // cbDzien
            // 
            this.cbDzien.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDzien.FormattingEnabled = true;
            this.cbDzien.Items.AddRange(new object[] {
            "Poniedziałek",
            "Wtorek",
            "Środa",
            "Czwartek",
            "Piątek",
            "Sobota",
            "Niedziela"});
            this.cbDzien.Location = new System.Drawing.Point(250, 64);
            this.cbDzien.Name = "cbDzien";
            this.cbDzien.Size = new System.Drawing.Size(120, 21);
            this.cbDzien.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 93);
            this.label6.Name = "label6";
            this.label6.Text = "Godzina wyjazdu";
            // 
            // tbGodzinaWyjazdu
            // 
            this.tbGodzinaWyjazdu.Location = new System.Drawing.Point(250, 90);
            this.tbGodzinaWyjazdu.Name = "tbGodzinaWyjazdu";
            this.tbGodzinaWyjazdu.Size = new System.Drawing.Size(60, 20);
            this.tbGodzinaWyjazdu.TabIndex = 3;
            this.tbGodzinaWyjazdu.Text = "8:00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 119);
            this.label7.Name = "label7";
            this.label7.Text = "Godziny pracy odbiorcy: od";
            // 
            // cbOdbiorcaOd
            // 
            this.cbOdbiorcaOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOdbiorcaOd.FormattingEnabled = true;
            this.cbOdbiorcaOd.Location = new System.Drawing.Point(250, 116);
            this.cbOdbiorcaOd.Name = "cbOdbiorcaOd";
            this.cbOdbiorcaOd.Size = new System.Drawing.Size(60, 21);
            this.cbOdbiorcaOd.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(318, 119);
            this.label8.Name = "label8";
            this.label8.Text = "do";
            // 
            // cbOdbiorcaDo
            // 
            this.cbOdbiorcaDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOdbiorcaDo.FormattingEnabled = true;
            this.cbOdbiorcaDo.Location = new System.Drawing.Point(340, 116);
            this.cbOdbiorcaDo.Name = "cbOdbiorcaDo";
            this.cbOdbiorcaDo.Size = new System.Drawing.Size(60, 21);
            this.cbOdbiorcaDo.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 153);
            this.label9.Name = "label9";
            this.label9.Text = "Maksymalny czas jazdy w ciągu";
            // 
            // tbMaksymalnyCzasWCiagu
            // 
            this.tbMaksymalnyCzasWCiagu.Location = new System.Drawing.Point(250, 150);
            this.tbMaksymalnyCzasWCiagu.Name = "tbMaksymalnyCzasWCiagu";
            this.tbMaksymalnyCzasWCiagu.Size = new System.Drawing.Size(60, 20);
            this.tbMaksymalnyCzasWCiagu.TabIndex = 6;
            this.tbMaksymalnyCzasWCiagu.Text = "270";
            this.tbMaksymalnyCzasWCiagu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbMaksymalnyCzasWCiagu.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblMaksymalnyCzasWCiagu
            // 
            this.lblMaksymalnyCzasWCiagu.AutoSize = true;
            this.lblMaksymalnyCzasWCiagu.Location = new System.Drawing.Point(316, 153);
            this.lblMaksymalnyCzasWCiagu.Name = "lblMaksymalnyCzasWCiagu";
            this.lblMaksymalnyCzasWCiagu.Text = "min";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 179);
            this.label10.Name = "label10";
            this.label10.Text = "Czas przerwy po jeździe";
            // 
            // tbCzasPrzerw
            // 
            this.tbCzasPrzerw.Location = new System.Drawing.Point(250, 176);
            this.tbCzasPrzerw.Name = "tbCzasPrzerw";
            this.tbCzasPrzerw.Size = new System.Drawing.Size(60, 20);
            this.tbCzasPrzerw.TabIndex = 7;
            this.tbCzasPrzerw.Text = "45";
            this.tbCzasPrzerw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbCzasPrzerw.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblCzasPrzerw
            // 
            this.lblCzasPrzerw.AutoSize = true;
            this.lblCzasPrzerw.Location = new System.Drawing.Point(316, 179);
            this.lblCzasPrzerw.Name = "lblCzasPrzerw";
            this.lblCzasPrzerw.Text = "min";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 205);
            this.label11.Name = "label11";
            this.label11.Text = "Dzienny odpoczynek (jeden kierowca)";
            // 
            // tbDziennyOdpoczynek
            // 
            this.tbDziennyOdpoczynek.Location = new System.Drawing.Point(250, 202);
            this.tbDziennyOdpoczynek.Name = "tbDziennyOdpoczynek";
            this.tbDziennyOdpoczynek.Size = new System.Drawing.Size(60, 20);
            this.tbDziennyOdpoczynek.TabIndex = 8;
            this.tbDziennyOdpoczynek.Text = "660";
            this.tbDziennyOdpoczynek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbDziennyOdpoczynek.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblDziennyOdpoczynek
            // 
            this.lblDziennyOdpoczynek.AutoSize = true;
            this.lblDziennyOdpoczynek.Location = new System.Drawing.Point(316, 205);
            this.lblDziennyOdpoczynek.Name = "lblDziennyOdpoczynek";
            this.lblDziennyOdpoczynek.Text = "min";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 231);
            this.label12.Name = "label12";
            this.label12.Text = "Dzienny odpoczynek (dwóch kierowców)";
            // 
            // tbOdpoczynekDziennyDlaDwoch
            // 
            this.tbOdpoczynekDziennyDlaDwoch.Location = new System.Drawing.Point(250, 228);
            this.tbOdpoczynekDziennyDlaDwoch.Name = "tbOdpoczynekDziennyDlaDwoch";
            this.tbOdpoczynekDziennyDlaDwoch.Size = new System.Drawing.Size(60, 20);
            this.tbOdpoczynekDziennyDlaDwoch.TabIndex = 9;
            this.tbOdpoczynekDziennyDlaDwoch.Text = "540";
            this.tbOdpoczynekDziennyDlaDwoch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbOdpoczynekDziennyDlaDwoch.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblOdpoczynekDziennyDlaDwoch
            // 
            this.lblOdpoczynekDziennyDlaDwoch.AutoSize = true;
            this.lblOdpoczynekDziennyDlaDwoch.Location = new System.Drawing.Point(316, 231);
            this.lblOdpoczynekDziennyDlaDwoch.Name = "lblOdpoczynekDziennyDlaDwoch";
            this.lblOdpoczynekDziennyDlaDwoch.Text = "min";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 257);
            this.label13.Name = "label13";
            this.label13.Text = "Maksymalny dzienny czas jazdy";
            // 
            // tbMaksymalnyDziennyCzasJazdy
            // 
            this.tbMaksymalnyDziennyCzasJazdy.Location = new System.Drawing.Point(250, 254);
            this.tbMaksymalnyDziennyCzasJazdy.Name = "tbMaksymalnyDziennyCzasJazdy";
            this.tbMaksymalnyDziennyCzasJazdy.Size = new System.Drawing.Size(60, 20);
            this.tbMaksymalnyDziennyCzasJazdy.TabIndex = 10;
            this.tbMaksymalnyDziennyCzasJazdy.Text = "540";
            this.tbMaksymalnyDziennyCzasJazdy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbMaksymalnyDziennyCzasJazdy.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblMaksymalnyDziennyCzasJazdy
            // 
            this.lblMaksymalnyDziennyCzasJazdy.AutoSize = true;
            this.lblMaksymalnyDziennyCzasJazdy.Location = new System.Drawing.Point(316, 257);
            this.lblMaksymalnyDziennyCzasJazdy.Name = "lblMaksymalnyDziennyCzasJazdy";
            this.lblMaksymalnyDziennyCzasJazdy.Text = "min";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 283);
            this.label14.Name = "label14";
            this.label14.Text = "Doba (jeden kierowca)";
            // 
            // tbDoba
            // 
            this.tbDoba.Location = new System.Drawing.Point(250, 280);
            this.tbDoba.Name = "tbDoba";
            this.tbDoba.Size = new System.Drawing.Size(60, 20);
            this.tbDoba.TabIndex = 11;
            this.tbDoba.Text = "1440";
            this.tbDoba.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbDoba.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblDoba
            // 
            this.lblDoba.AutoSize = true;
            this.lblDoba.Location = new System.Drawing.Point(316, 283);
            this.lblDoba.Name = "lblDoba";
            this.lblDoba.Text = "min";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 309);
            this.label15.Name = "label15";
            this.label15.Text = "Doba (dwóch kierowców)";
            // 
            // tbDoba2
            // 
            this.tbDoba2.Location = new System.Drawing.Point(250, 306);
            this.tbDoba2.Name = "tbDoba2";
            this.tbDoba2.Size = new System.Drawing.Size(60, 20);
            this.tbDoba2.TabIndex = 12;
            this.tbDoba2.Text = "1800";
            this.tbDoba2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbDoba2.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblDoba2
            // 
            this.lblDoba2.AutoSize = true;
            this.lblDoba2.Location = new System.Drawing.Point(316, 309);
            this.lblDoba2.Name = "lblDoba2";
            this.lblDoba2.Text = "min";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 335);
            this.label16.Name = "label16";
            this.label16.Text = "Maksymalny czas jazdy w tygodniu";
            // 
            // tbMaksTydzien
            // 
            this.tbMaksTydzien.Location = new System.Drawing.Point(250, 332);
            this.tbMaksTydzien.Name = "tbMaksTydzien";
            this.tbMaksTydzien.Size = new System.Drawing.Size(60, 20);
            this.tbMaksTydzien.TabIndex = 13;
            this.tbMaksTydzien.Text = "3360";
            this.tbMaksTydzien.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbMaksTydzien.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblMaksTydzien
            // 
            this.lblMaksTydzien.AutoSize = true;
            this.lblMaksTydzien.Location = new System.Drawing.Point(316, 335);
            this.lblMaksTydzien.Name = "lblMaksTydzien";
            this.lblMaksTydzien.Text = "min";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 361);
            this.label17.Name = "label17";
            this.label17.Text = "Odpoczynek tygodniowy";
            // 
            // tbOdpoczynekTydzien
            // 
            this.tbOdpoczynekTydzien.Location = new System.Drawing.Point(250, 358);
            this.tbOdpoczynekTydzien.Name = "tbOdpoczynekTydzien";
            this.tbOdpoczynekTydzien.Size = new System.Drawing.Size(60, 20);
            this.tbOdpoczynekTydzien.TabIndex = 14;
            this.tbOdpoczynekTydzien.Text = "2700";
            this.tbOdpoczynekTydzien.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbOdpoczynekTydzien.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblOdpoczynekTydzien
            // 
            this.lblOdpoczynekTydzien.AutoSize = true;
            this.lblOdpoczynekTydzien.Location = new System.Drawing.Point(316, 361);
            this.lblOdpoczynekTydzien.Name = "lblOdpoczynekTydzien";
            this.lblOdpoczynekTydzien.Text = "min";
            // 
            // chkUstawa
            // 
            this.chkUstawa.AutoSize = true;
            this.chkUstawa.Checked = true;
            this.chkUstawa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUstawa.Location = new System.Drawing.Point(12, 384);
            this.chkUstawa.Name = "chkUstawa";
            this.chkUstawa.TabIndex = 15;
            this.chkUstawa.Text = "Uwzględnij przepisy ustawy o czasie pracy kierowców";
            this.chkUstawa.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 413);
            this.label18.Name = "label18";
            this.label18.Text = "Przerwa po czasie pracy";
            // 
            // tbPrzerwaPracowniczaPo
            // 
            this.tbPrzerwaPracowniczaPo.Location = new System.Drawing.Point(250, 410);
            this.tbPrzerwaPracowniczaPo.Name = "tbPrzerwaPracowniczaPo";
            this.tbPrzerwaPracowniczaPo.Size = new System.Drawing.Size(60, 20);
            this.tbPrzerwaPracowniczaPo.TabIndex = 16;
            this.tbPrzerwaPracowniczaPo.Text = "360";
            this.tbPrzerwaPracowniczaPo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbPrzerwaPracowniczaPo.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblPrzerwaPracowniczaPo
            // 
            this.lblPrzerwaPracowniczaPo.AutoSize = true;
            this.lblPrzerwaPracowniczaPo.Location = new System.Drawing.Point(316, 413);
            this.lblPrzerwaPracowniczaPo.Name = "lblPrzerwaPracowniczaPo";
            this.lblPrzerwaPracowniczaPo.Text = "min";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 439);
            this.label19.Name = "label19";
            this.label19.Text = "Długość przerwy w pracy";
            // 
            // tbDlugoscPrzerwyPracowniczej
            // 
            this.tbDlugoscPrzerwyPracowniczej.Location = new System.Drawing.Point(250, 436);
            this.tbDlugoscPrzerwyPracowniczej.Name = "tbDlugoscPrzerwyPracowniczej";
            this.tbDlugoscPrzerwyPracowniczej.Size = new System.Drawing.Size(60, 20);
            this.tbDlugoscPrzerwyPracowniczej.TabIndex = 17;
            this.tbDlugoscPrzerwyPracowniczej.Text = "30";
            this.tbDlugoscPrzerwyPracowniczej.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuty_KeyPress);
            this.tbDlugoscPrzerwyPracowniczej.TextChanged += new System.EventHandler(this.tbMinuty_TextChanged);
            // 
            // lblDlugoscPrzerwyPracowniczej
            // 
            this.lblDlugoscPrzerwyPracowniczej.AutoSize = true;
            this.lblDlugoscPrzerwyPracowniczej.Location = new System.Drawing.Point(316, 439);
            this.lblDlugoscPrzerwyPracowniczej.Name = "lblDlugoscPrzerwyPracowniczej";
            this.lblDlugoscPrzerwyPracowniczej.Text = "min";
            // 
            // chkWliczac
            // 
            this.chkWliczac.AutoSize = true;
            this.chkWliczac.Location = new System.Drawing.Point(12, 462);
            this.chkWliczac.Name = "chkWliczac";
            this.chkWliczac.TabIndex = 18;
            this.chkWliczac.Text = "Czy istnieją czynności nie wliczane do czasu prowadzenia pojazdu";
            this.chkWliczac.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(470, 15);
            this.label20.Name = "label20";
            this.label20.Text = "Dodatkowe czynności";
            // 
            // dgvOkresy
            // 
            this.dgvOkresy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOkresy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNazwa,
            this.colMinuty,
            this.colKm,
            this.colCykliczna,
            this.colWliczana});
            this.dgvOkresy.Location = new System.Drawing.Point(470, 38);
            this.dgvOkresy.Name = "dgvOkresy";
            this.dgvOkresy.Size = new System.Drawing.Size(500, 320);
            this.dgvOkresy.TabIndex = 19;
            // 
            // colNazwa
            // 
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            // 
            // colMinuty
            // 
            this.colMinuty.HeaderText = "Minuty";
            this.colMinuty.Name = "colMinuty";
            // 
            // colKm
            // 
            this.colKm.HeaderText = "Km";
            this.colKm.Name = "colKm";
            // 
            // colCykliczna
            // 
            this.colCykliczna.HeaderText = "Cykliczna";
            this.colCykliczna.Name = "colCykliczna";
            // 
            // colWliczana
            // 
            this.colWliczana.HeaderText = "Wliczana";
            this.colWliczana.Name = "colWliczana";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(470, 375);
            this.label21.Name = "label21";
            this.label21.Text = "Logo na stronę tytułową (PNG)";
            // 
            // tbLogo
            // 
            this.tbLogo.Location = new System.Drawing.Point(470, 395);
            this.tbLogo.Name = "tbLogo";
            this.tbLogo.Size = new System.Drawing.Size(410, 20);
            this.tbLogo.TabIndex = 20;
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(890, 394);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(80, 23);
            this.btnLogo.TabIndex = 21;
            this.btnLogo.Text = "Wybierz...";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // btnMapa
            // 
            this.btnMapa.Location = new System.Drawing.Point(470, 492);
            this.btnMapa.Name = "btnMapa";
            this.btnMapa.Size = new System.Drawing.Size(160, 23);
            this.btnMapa.TabIndex = 22;
            this.btnMapa.Text = "Mapa";
            this.btnMapa.UseVisualStyleBackColor = true;
            this.btnMapa.Click += new System.EventHandler(this.btnMapa_Click);
            // 
            // btnGeneruj
            // 
            this.btnGeneruj.Location = new System.Drawing.Point(810, 492);
            this.btnGeneruj.Name = "btnGeneruj";
            this.btnGeneruj.Size = new System.Drawing.Size(160, 23);
            this.btnGeneruj.TabIndex = 23;
            this.btnGeneruj.Text = "Generuj raport";
            this.btnGeneruj.UseVisualStyleBackColor = true;
            this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 526);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbOdleglosc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPredkosc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbDzien);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbGodzinaWyjazdu);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbOdbiorcaOd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbOdbiorcaDo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbMaksymalnyCzasWCiagu);
            this.Controls.Add(this.lblMaksymalnyCzasWCiagu);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbCzasPrzerw);
            this.Controls.Add(this.lblCzasPrzerw);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbDziennyOdpoczynek);
            this.Controls.Add(this.lblDziennyOdpoczynek);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbOdpoczynekDziennyDlaDwoch);
            this.Controls.Add(this.lblOdpoczynekDziennyDlaDwoch);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbMaksymalnyDziennyCzasJazdy);
            this.Controls.Add(this.lblMaksymalnyDziennyCzasJazdy);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbDoba);
            this.Controls.Add(this.lblDoba);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbDoba2);
            this.Controls.Add(this.lblDoba2);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbMaksTydzien);
            this.Controls.Add(this.lblMaksTydzien);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbOdpoczynekTydzien);
            this.Controls.Add(this.lblOdpoczynekTydzien);
            this.Controls.Add(this.chkUstawa);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbPrzerwaPracowniczaPo);
            this.Controls.Add(this.lblPrzerwaPracowniczaPo);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbDlugoscPrzerwyPracowniczej);
            this.Controls.Add(this.lblDlugoscPrzerwyPracowniczej);
            this.Controls.Add(this.chkWliczac);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dgvOkresy);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbLogo);
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.btnMapa);
            this.Controls.Add(this.btnGeneruj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kalkulacja czasu pracy kierowców";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOkresy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbOdleglosc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPredkosc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDzien;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbGodzinaWyjazdu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbOdbiorcaOd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbOdbiorcaDo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbMaksymalnyCzasWCiagu;
        private System.Windows.Forms.Label lblMaksymalnyCzasWCiagu;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbCzasPrzerw;
        private System.Windows.Forms.Label lblCzasPrzerw;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDziennyOdpoczynek;
        private System.Windows.Forms.Label lblDziennyOdpoczynek;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbOdpoczynekDziennyDlaDwoch;
        private System.Windows.Forms.Label lblOdpoczynekDziennyDlaDwoch;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbMaksymalnyDziennyCzasJazdy;
        private System.Windows.Forms.Label lblMaksymalnyDziennyCzasJazdy;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbDoba;
        private System.Windows.Forms.Label lblDoba;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbDoba2;
        private System.Windows.Forms.Label lblDoba2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbMaksTydzien;
        private System.Windows.Forms.Label lblMaksTydzien;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbOdpoczynekTydzien;
        private System.Windows.Forms.Label lblOdpoczynekTydzien;
        private System.Windows.Forms.CheckBox chkUstawa;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbPrzerwaPracowniczaPo;
        private System.Windows.Forms.Label lblPrzerwaPracowniczaPo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbDlugoscPrzerwyPracowniczej;
        private System.Windows.Forms.Label lblDlugoscPrzerwyPracowniczej;
        private System.Windows.Forms.CheckBox chkWliczac;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DataGridView dgvOkresy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinuty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCykliczna;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colWliczana;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbLogo;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.Button btnMapa;
        private System.Windows.Forms.Button btnGeneruj;
    }
}
