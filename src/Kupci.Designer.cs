namespace talreRix
{
    partial class Kupci
    {
        private void InitializeComponent()
        {
            this.dgKupci = new System.Windows.Forms.DataGridView();
            this.lblKupac = new System.Windows.Forms.Label();
            this.tbSifra = new System.Windows.Forms.TextBox();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.dgKupci.Location = new System.Drawing.Point(12, 12);
            this.dgKupci.AllowUserToAddRows = false;
            this.dgKupci.ReadOnly = true;
            this.dgKupci.Size = new System.Drawing.Size(460, 300);
            this.lblKupac.AutoSize = true;
            this.lblKupac.Location = new System.Drawing.Point(12, 324);
            this.lblKupac.Text = "Šifra i naziv:";
            this.tbSifra.Location = new System.Drawing.Point(90, 321);
            this.tbSifra.Size = new System.Drawing.Size(80, 20);
            this.tbNaziv.Location = new System.Drawing.Point(176, 321);
            this.tbNaziv.Size = new System.Drawing.Size(210, 20);
            this.btnDodaj.Location = new System.Drawing.Point(397, 319);
            this.btnDodaj.Text = "Dodaj";
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            this.ClientSize = new System.Drawing.Size(484, 354);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dgKupci, this.lblKupac, this.tbSifra, this.tbNaziv, this.btnDodaj});
            this.Text = "Kupci";
        }

        private System.Windows.Forms.DataGridView dgKupci;
        private System.Windows.Forms.Label lblKupac;
        private System.Windows.Forms.TextBox tbSifra;
        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.Button btnDodaj;
    }
}
