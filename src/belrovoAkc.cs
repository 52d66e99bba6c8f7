/*
 * Lists promotion headers of the type picked in the toolbar combo box in a read-only grid and
 * opens the forms that create, edit, itemise or report on the selected row. All database work goes
 * through the single connection kon, which is closed between operations: Napuni lets the data
 * adapter open and close it, while Izvrsi and the delete handler open and close it themselves.
 * Loading the form sets the combo box, which fires its change handler and fills the grid through
 * OsvjeziAkcije.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;


namespace talreRix
{
    public partial class belrovoAkc : Form
    {
        /// <summary>
        /// Built once per form from the user id, password and server app settings, with SQL login
        /// (not Windows login), a fixed database and a ten second connect timeout.
        /// </summary>
        internal SqlConnection kon = new SqlConnection("user id=" +
                                       ConfigurationManager.AppSettings["user id"] + ";" +
                                       "password=" + ConfigurationManager.AppSettings["password"] + ";" +
                                       "server=" + ConfigurationManager.AppSettings["server"] + ";" +
                                       "Trusted_Connection=no;" +
                                       "database=novosti; " +
                                       "connection timeout=10");

        public belrovoAkc()
        {
            InitializeComponent();
        }

        private void belrovoAkc_Load(object sender, EventArgs e)
        {
            // On a DropDownList combo box, setting Text selects the matching item, which raises
            // SelectedIndexChanged and so loads the first list.
            cbVrsta.Text = "Prijedlozi";
        }
        public void OsvjeziAkcije()
        {
            // The column aliases fix the order the handlers below rely on: index 0 Broj, 1
            // ŠifraKupca, 2 Kupac, 3 NazivAkcije, 4 Početak, 5 Kraj, 6 Napomena.
            SqlCommand cmd = new SqlCommand("select BrojAkc as Broj, SifKupca as ŠifraKupca, NazKupca as Kupac, NazAkc as NazivAkcije, " +
                                            "Pocetak as Početak, Kraj, Napomena from ovnZaglavlja where Vrsta = @vrsta", kon);
            cmd.Parameters.AddWithValue("@vrsta", cbVrsta.Text);
            Napuni(dgSpisak, cmd);
        }

        // Lists a select in a grid; the other forms fill theirs through it too.
        internal void Napuni(DataGridView grid, SqlCommand cmd)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable tabela = new DataTable();
                // Fill opens kon itself when it is closed and closes it again afterwards, so no
                // Open call is needed here.
                adapter.Fill(tabela);
                grid.DataSource = tabela;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška Query: " + ex.Message);
            }
        }

        // Runs the other forms' inserts and updates; false, after saying why, when it failed.
        internal bool Izvrsi(SqlCommand cmd)
        {
            try
            {
                // Open throws if kon is already open; the catch then reports it and the finally
                // closes the connection either way.
                kon.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally { kon.Close(); }
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            string Akcija, Kupac, NazAkcije, BrojAkc, Pocetak, Kraj, Napomena;
            Akcija = "Nova";
            Kupac = ""; NazAkcije = ""; BrojAkc = ""; Pocetak = ""; Kraj = ""; Napomena = "";
            // The "Nova" mode with every field empty gives the dialog a blank promotion to fill
            // in.
            NovaAkc NovaAk = new NovaAkc(Akcija, Kupac, NazAkcije, BrojAkc, Pocetak, Kraj, Napomena);
            NovaAk.ShowDialog();
        }

        private void btnIzmjeni_Click(object sender, EventArgs e)
        {
            string Akcija, Kupac, NazAkcije, BrojAkc, Pocetak, Kraj, Napomena;
            if (dgSpisak.SelectedCells.Count == 0) return;
            Akcija = "Izmjena";
            // The customer is passed as code and name joined by a dash, for example "120-Market"
            // from cells 1 and 2.
            Kupac = dgSpisak.SelectedCells[1].Value.ToString() + "-" + dgSpisak.SelectedCells[2].Value.ToString();
            NazAkcije = dgSpisak.SelectedCells[3].Value.ToString();
            BrojAkc = dgSpisak.SelectedCells[0].Value.ToString();
            Pocetak = dgSpisak.SelectedCells[4].Value.ToString();
            Kraj = dgSpisak.SelectedCells[5].Value.ToString();
            Napomena = dgSpisak.SelectedCells[6].Value.ToString();

            NovaAkc NovaAk = new NovaAkc(Akcija, Kupac, NazAkcije, BrojAkc, Pocetak, Kraj, Napomena);
            NovaAk.ShowDialog();

        }

        private void btnIzbrisi_Click(object sender, EventArgs e)
        {
            if (dgSpisak.Rows.Count != 0)
                if (MessageBox.Show("Izbrisati akciju?", "Upozorenje", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {

                    string bakc;
                    bakc = dgSpisak.SelectedCells[0].Value.ToString();
                    string k = "";

                    // Both statements run as one batch with the same parameter, removing the items
                    // before their header.
                    SqlCommand cmd = new SqlCommand("delete from ovnStavke where brojakc = @brojakc " +
                                                    "delete from ovnZaglavlja where brojakc = @brojakc", kon);
                    cmd.Parameters.AddWithValue("@brojakc", bakc);
                    // Each step has its own try so that a failed Open or execute still reaches
                    // Close; if Open fails, ExecuteNonQuery throws on the closed connection and k
                    // stays empty.
                    try { kon.Open(); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                    // For an action with three items, the count is 3 + 1 = 4, so k becomes "4".
                    try { k = cmd.ExecuteNonQuery().ToString(); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                    try { kon.Close(); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                    // The count is the sum of both deletes, so any count means the delete ran.
                    if (k != "")
                        OsvjeziAkcije();
                }
        }

        private void dgSpisak_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string NazivAkcije, Datum, SifKupca, Kupac, NazAkcije, BrojAkc;
            if (dgSpisak.SelectedCells.Count == 0) return;
            // The caption joins name, start, end and customer name, with dates shortened to the
            // local short date format, for the item form's title.
            NazivAkcije = dgSpisak.SelectedCells[3].Value.ToString() +
                               " Od: " + Convert.ToDateTime(dgSpisak.SelectedCells[4].Value).ToShortDateString() +
                               " Do: " + Convert.ToDateTime(dgSpisak.SelectedCells[5].Value).ToShortDateString() +
                               " Kupac: " + dgSpisak.SelectedCells[2].Value.ToString();
            SifKupca = dgSpisak.SelectedCells[1].Value.ToString();
            BrojAkc = dgSpisak.SelectedCells[0].Value.ToString();
            NazAkcije = dgSpisak.SelectedCells[3].Value.ToString();
            Kupac = dgSpisak.SelectedCells[2].Value.ToString();
            Datum = Convert.ToDateTime(dgSpisak.SelectedCells[4].Value).ToShortDateString() + " - " +
                    Convert.ToDateTime(dgSpisak.SelectedCells[5].Value).ToShortDateString();

            StavkeAkc StAkc = new StavkeAkc
                  (BrojAkc, SifKupca, NazivAkcije, NazAkcije, Kupac, Datum);
            StAkc.ShowDialog();
        }

        private void btnKupci_Click(object sender, EventArgs e)
        {
            Kupci kupci = new Kupci();
            kupci.Show();
        }

        private void dgSpisak_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A row index of -1 is the column header, which has no row to select.
                if (e.RowIndex != -1)
                {
                    // Right-clicking selects the row under the mouse, so the context menu item
                    // below reads that row's cells.
                    dgSpisak.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        private void izlazToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string BrAkc, SifKupca;
            DateTime pocetak, kraj;
            if (dgSpisak.SelectedCells.Count == 0) return;
            BrAkc = dgSpisak.SelectedCells[0].Value.ToString();
            SifKupca = dgSpisak.SelectedCells[1].Value.ToString();
            pocetak = Convert.ToDateTime(dgSpisak.SelectedCells[4].Value);
            kraj = Convert.ToDateTime(dgSpisak.SelectedCells[5].Value);
            // The selected action's number, customer code and date range are handed to the output
            // form, which is shown modeless.
            IzlazAkcije IzAk = new IzlazAkcije(BrAkc, SifKupca, pocetak, kraj);
            IzAk.Show();
        }

        private void cbVrsta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid with the headers whose Vrsta equals the newly chosen text.
            OsvjeziAkcije();
        }

    }
}
