/*
 * Lists the items of one promotion (article code, name and price) and adds new ones. brojAkc, set
 * once by the constructor, keys both the listing query and every insert, so all items on this form
 * belong to that promotion. After each add, the grid is reloaded from the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace talreRix
{
    public partial class StavkeAkc : Form
    {
        belrovoAkc glavni = Application.OpenForms.OfType<belrovoAkc>().First();
        string brojAkc;

        /// <summary>
        /// Only BrojAkc is kept. The other arguments are used just for the caption and the label.
        /// </summary>
        public StavkeAkc(string BrojAkc, string SifKupca, string NazivAkcije, string NazAkcije, string Kupac, string Datum)
        {
            InitializeComponent();
            brojAkc = BrojAkc;
            Text = NazivAkcije;
            lblAkcija.Text = NazAkcije + "   Kupac: " + SifKupca + "-" + Kupac + "   " + Datum;
            OsvjeziStavke();
        }

        void OsvjeziStavke()
        {
            SqlCommand cmd = new SqlCommand("select SifArt as Šifra, NazArt as Naziv, Cijena from ovnStavke where BrojAkc = @brojakc", glavni.kon);
            cmd.Parameters.AddWithValue("@brojakc", brojAkc);
            glavni.Napuni(dgStavke, cmd);
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            decimal cijena;
            // Only the code and a price are required, and the name may be empty. TryParse follows
            // the current culture's separators, so "pet" is rejected while "2.5" gives 2.5 only
            // where '.' is the decimal separator.
            if (tbSifra.Text.Trim() == "" || !decimal.TryParse(tbCijena.Text, out cijena))
            {
                MessageBox.Show("Upišite šifru artikla i cijenu (broj).", "Upozorenje");
                return;
            }
            SqlCommand cmd = new SqlCommand("insert into ovnStavke (BrojAkc, SifArt, NazArt, Cijena) values (@brojakc, @sifart, @nazart, @cijena)", glavni.kon);
            cmd.Parameters.AddWithValue("@brojakc", brojAkc);
            cmd.Parameters.AddWithValue("@sifart", tbSifra.Text.Trim());
            cmd.Parameters.AddWithValue("@nazart", tbNaziv.Text);
            cmd.Parameters.AddWithValue("@cijena", cijena);
            // The grid is reloaded whatever Izvrsi returns.
            glavni.Izvrsi(cmd);
            OsvjeziStavke();
        }
    }
}
