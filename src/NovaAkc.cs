/*
 * Creates or edits a promotion header, depending on Akcija: "Nova" inserts and anything else
 * updates, while "Izmjena" also loads the passed dates. Customers are read once into kupci and
 * added to the combo in the same order, so the selected index leads back to the customer's code
 * and name on save. After a successful save the main window reloads its list and this form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace talreRix
{
    public partial class NovaAkc : Form
    {
        belrovoAkc glavni = Application.OpenForms.OfType<belrovoAkc>().First();
        /// <summary>
        /// Row i here is combo item i. btnSpremi_Click depends on this to take the code and name of
        /// the chosen customer.
        /// </summary>
        DataTable kupci = new DataTable();
        string akcija, brojAkc;

        public NovaAkc(string Akcija, string Kupac, string NazAkcije, string BrojAkc, string Pocetak, string Kraj, string Napomena)
        {
            InitializeComponent();
            akcija = Akcija;
            brojAkc = BrojAkc;
            Text = Akcija + " akcija";
            // If the query fails, kupci stays empty and the combo has no items, so every save
            // stops at the customer check.
            try { new SqlDataAdapter("select SifKupca, NazKupca from ovnKupci", glavni.kon).Fill(kupci); }
            catch (Exception ex) { MessageBox.Show("Greška Query: " + ex.Message); }
            foreach (DataRow red in kupci.Rows)
                cbKupac.Items.Add(red[0] + "-" + red[1]);
            // Kupac is its item's text, "ŠifraKupca-Kupac".
            cbKupac.Text = Kupac;
            tbNaziv.Text = NazAkcije;
            // Only an edit sets the pickers, otherwise they keep their default of today.
            // Convert.ToDateTime parses with the current culture, so Pocetak and Kraj must be in a
            // form it accepts.
            if (Akcija == "Izmjena")
            {
                dtpPocetak.Value = Convert.ToDateTime(Pocetak);
                dtpKraj.Value = Convert.ToDateTime(Kraj);
            }
            tbNapomena.Text = Napomena;
        }

        private void btnSpremi_Click(object sender, EventArgs e)
        {
            if (cbKupac.SelectedIndex < 0)
            {
                MessageBox.Show("Odaberite kupca.", "Upozorenje");
                return;
            }
            // The insert names no columns, so its values must follow the table's column order. The
            // new number is the highest plus one (1 on an empty table, 31 when 10 and 30 exist),
            // and the kind is always 'Prijedlozi'.
            SqlCommand cmd = new SqlCommand(akcija == "Nova"
                ? "insert into ovnZaglavlja select coalesce(max(BrojAkc), 0) + 1, @sif, @naz, @akc, @poc, @kraj, @nap, 'Prijedlozi' from ovnZaglavlja"
                : "update ovnZaglavlja set SifKupca = @sif, NazKupca = @naz, NazAkc = @akc, Pocetak = @poc, Kraj = @kraj, Napomena = @nap " +
                  "where BrojAkc = @brojakc", glavni.kon);
            DataRow kupac = kupci.Rows[cbKupac.SelectedIndex];
            cmd.Parameters.AddWithValue("@sif", kupac[0]);
            cmd.Parameters.AddWithValue("@naz", kupac[1]);
            cmd.Parameters.AddWithValue("@akc", tbNaziv.Text);
            // Date strips the time, so headers store whole days only.
            cmd.Parameters.AddWithValue("@poc", dtpPocetak.Value.Date);
            cmd.Parameters.AddWithValue("@kraj", dtpKraj.Value.Date);
            cmd.Parameters.AddWithValue("@nap", tbNapomena.Text);
            // This is added for both statements, but only the update refers to it, keeping the
            // update to this one header.
            cmd.Parameters.AddWithValue("@brojakc", brojAkc);
            // On failure the form stays open with what was entered, and the list is not reloaded.
            if (!glavni.Izvrsi(cmd))
                return;
            glavni.OsvjeziAkcije();
            Close();
        }
    }
}
