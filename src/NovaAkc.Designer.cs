namespace talreRix
{
    partial class NovaAkc
    {
        private void InitializeComponent()
        {
            this.lblKupac = new System.Windows.Forms.Label();
            this.cbKupac = new System.Windows.Forms.ComboBox();
            this.lblNaziv = new System.Windows.Forms.Label();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.lblTrajanje = new System.Windows.Forms.Label();
            this.dtpPocetak = new System.Windows.Forms.DateTimePicker();
            this.dtpKraj = new System.Windows.Forms.DateTimePicker();
            this.lblNapomena = new System.Windows.Forms.Label();
            this.tbNapomena = new System.Windows.Forms.TextBox();
            this.btnSpremi = new System.Windows.Forms.Button();
            this.lblKupac.Location = new System.Drawing.Point(12, 15);
            this.lblKupac.Text = "Kupac";
            this.cbKupac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKupac.Location = new System.Drawing.Point(120, 12);
            this.cbKupac.Size = new System.Drawing.Size(300, 21);
            this.lblNaziv.Location = new System.Drawing.Point(12, 42);
            this.lblNaziv.Text = "Naziv akcije";
            this.tbNaziv.Location = new System.Drawing.Point(120, 39);
            this.tbNaziv.Size = new System.Drawing.Size(300, 20);
            this.lblTrajanje.Location = new System.Drawing.Point(12, 69);
            this.lblTrajanje.Text = "Početak - Kraj";
            this.dtpPocetak.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPocetak.Location = new System.Drawing.Point(120, 66);
            this.dtpPocetak.Size = new System.Drawing.Size(145, 20);
            this.dtpKraj.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKraj.Location = new System.Drawing.Point(275, 66);
            this.dtpKraj.Size = new System.Drawing.Size(145, 20);
            this.lblNapomena.Location = new System.Drawing.Point(12, 96);
            this.lblNapomena.Text = "Napomena";
            this.tbNapomena.Location = new System.Drawing.Point(120, 93);
            this.tbNapomena.Size = new System.Drawing.Size(300, 20);
            this.btnSpremi.Location = new System.Drawing.Point(345, 122);
            this.btnSpremi.Text = "Spremi";
            this.btnSpremi.Click += new System.EventHandler(this.btnSpremi_Click);
            this.ClientSize = new System.Drawing.Size(434, 157);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKupac, this.cbKupac, this.lblNaziv, this.tbNaziv, this.lblTrajanje,
            this.dtpPocetak, this.dtpKraj, this.lblNapomena, this.tbNapomena, this.btnSpremi});
        }

        private System.Windows.Forms.Label lblKupac;
        private System.Windows.Forms.ComboBox cbKupac;
        private System.Windows.Forms.Label lblNaziv;
        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.Label lblTrajanje;
        private System.Windows.Forms.DateTimePicker dtpPocetak;
        private System.Windows.Forms.DateTimePicker dtpKraj;
        private System.Windows.Forms.Label lblNapomena;
        private System.Windows.Forms.TextBox tbNapomena;
        private System.Windows.Forms.Button btnSpremi;
    }
}
