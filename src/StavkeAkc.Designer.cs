namespace talreRix
{
    partial class StavkeAkc
    {
        private void InitializeComponent()
        {
            this.lblAkcija = new System.Windows.Forms.Label();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            this.lblArtikl = new System.Windows.Forms.Label();
            this.tbSifra = new System.Windows.Forms.TextBox();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.tbCijena = new System.Windows.Forms.TextBox();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.lblAkcija.AutoSize = true;
            this.lblAkcija.Location = new System.Drawing.Point(12, 9);
            this.dgStavke.Location = new System.Drawing.Point(12, 28);
            this.dgStavke.AllowUserToAddRows = false;
            this.dgStavke.ReadOnly = true;
            this.dgStavke.Size = new System.Drawing.Size(560, 300);
            this.lblArtikl.AutoSize = true;
            this.lblArtikl.Location = new System.Drawing.Point(12, 340);
            this.lblArtikl.Text = "Šifra, naziv i cijena:";
            this.tbSifra.Location = new System.Drawing.Point(130, 337);
            this.tbSifra.Size = new System.Drawing.Size(80, 20);
            this.tbNaziv.Location = new System.Drawing.Point(216, 337);
            this.tbNaziv.Size = new System.Drawing.Size(190, 20);
            this.tbCijena.Location = new System.Drawing.Point(412, 337);
            this.tbCijena.Size = new System.Drawing.Size(75, 20);
            this.btnDodaj.Location = new System.Drawing.Point(497, 335);
            this.btnDodaj.Text = "Dodaj";
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            this.ClientSize = new System.Drawing.Size(584, 370);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblAkcija, this.dgStavke, this.lblArtikl, this.tbSifra, this.tbNaziv, this.tbCijena, this.btnDodaj});
        }

        private System.Windows.Forms.Label lblAkcija;
        private System.Windows.Forms.DataGridView dgStavke;
        private System.Windows.Forms.Label lblArtikl;
        private System.Windows.Forms.TextBox tbSifra;
        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.TextBox tbCijena;
        private System.Windows.Forms.Button btnDodaj;
    }
}
