/*
 * Lists, read-only, how much of each article on one promotion's item list a customer took within a
 * date range. The constructor joins items to issues by article code, filters by promotion,
 * customer and dates, sums the quantities per article and has the main window's Napuni fill the
 * grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace talreRix
{
    public partial class IzlazAkcije : Form
    {
        /// <summary>
        /// First throws if no belrovoAkc is open, so this form can only be built while the main
        /// window exists.
        /// </summary>
        belrovoAkc glavni = Application.OpenForms.OfType<belrovoAkc>().First();

        public IzlazAkcije(string BrAkc, string SifKupca, DateTime pocetak, DateTime kraj)
        {
            InitializeComponent();
            Text = "Izlaz akcije " + BrAkc + ", kupac " + SifKupca + ", " + pocetak.ToShortDateString() + " - " + kraj.ToShortDateString();
            SqlCommand cmd = new SqlCommand("select s.SifArt as Šifra, s.NazArt as Naziv, sum(i.Kolicina) as Količina " +
                                            "from ovnStavke s join ovnIzlaz i on i.SifArt = s.SifArt " +
                                            "where s.BrojAkc = @brojakc and i.SifKupca = @sifkupca and i.Datum >= @od and i.Datum < @do " +
                                            "group by s.SifArt, s.NazArt", glavni.kon);
            cmd.Parameters.AddWithValue("@brojakc", BrAkc);
            cmd.Parameters.AddWithValue("@sifkupca", SifKupca);
            // Date drops the time of day, so a start at 10:00 becomes midnight and the whole first
            // day counts.
            cmd.Parameters.AddWithValue("@od", pocetak.Date);
            // The period runs through the whole day of kraj.
            cmd.Parameters.AddWithValue("@do", kraj.Date.AddDays(1));
            glavni.Napuni(dgIzlaz, cmd);
        }
    }
}
