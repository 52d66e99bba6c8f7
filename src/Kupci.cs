/*
 * Lists customer codes and names in a grid and adds new customers from two text boxes.
 * OsvjeziKupce reloads the grid through the main window's Napuni. The add handler inserts through
 * Izvrsi and then reloads, so a new customer shows right after saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace talreRix
{
    public partial class Kupci : Form
    {
        belrovoAkc glavni = Application.OpenForms.OfType<belrovoAkc>().First();

        public Kupci()
        {
            InitializeComponent();
            OsvjeziKupce();
        }

        void OsvjeziKupce()
        {
            glavni.Napuni(dgKupci, new SqlCommand("select SifKupca as Šifra, NazKupca as Naziv from ovnKupci", glavni.kon));
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty. Both values are trimmed again for saving, so
            // " K1 " is stored as "K1".
            if (tbSifra.Text.Trim() == "" || tbNaziv.Text.Trim() == "")
            {
                MessageBox.Show("Upišite šifru i naziv kupca.", "Upozorenje");
                return;
            }
            SqlCommand cmd = new SqlCommand("insert into ovnKupci (SifKupca, NazKupca) values (@sifkupca, @nazkupca)", glavni.kon);
            cmd.Parameters.AddWithValue("@sifkupca", tbSifra.Text.Trim());
            cmd.Parameters.AddWithValue("@nazkupca", tbNaziv.Text.Trim());
            glavni.Izvrsi(cmd);
            OsvjeziKupce();
        }
    }
}
