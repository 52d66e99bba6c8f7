using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace talreRix
{
    public partial class Kupci : Form
    {
        SqlConnection kon = Application.OpenForms.OfType<belrovoAkc>().First().kon;

        public Kupci()
        {
            InitializeComponent();
            OsvjeziKupce();
        }

        void OsvjeziKupce()
        {
            try
            {
                DataTable tabela = new DataTable();
                new SqlDataAdapter("select SifKupca as Šifra, NazKupca as Naziv from ovnKupci", kon).Fill(tabela);
                dgKupci.DataSource = tabela;
            }
            catch (Exception doh)
            {
                MessageBox.Show("Greška Query: " + doh.Message);
            }
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            if (tbSifra.Text.Trim() == "" || tbNaziv.Text.Trim() == "")
            {
                MessageBox.Show("Upišite šifru i naziv kupca.", "Upozorenje");
                return;
            }
            SqlCommand repo = new SqlCommand("insert into ovnKupci (SifKupca, NazKupca) values (@sifkupca, @nazkupca)", kon);
            repo.Parameters.AddWithValue("@sifkupca", tbSifra.Text.Trim());
            repo.Parameters.AddWithValue("@nazkupca", tbNaziv.Text.Trim());
            try
            {
                kon.Open();
                repo.ExecuteNonQuery();
            }
            catch (Exception doh) { MessageBox.Show(doh.Message); }
            finally { kon.Close(); }
            OsvjeziKupce();
        }
    }
}
