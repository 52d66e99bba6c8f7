/*
 * xUnit tests drive the real forms by calling their private handlers and reading their fields
 * through reflection, over the main window's live connection. Each test seeds rows with raw SQL
 * through Sql, shows the main window and clicks handlers with Klik. Dialogs and message boxes that
 * block the click are handled by Kad, a WinForms timer that keeps ticking inside the modal loop
 * and acts on the dialog once it is visible. Dispose closes every open form, so the forms' First
 * lookup finds only the current test's main window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using talreRix;
using Xunit;

// Runs the forms as the program joins them, on the stand-in that test.sh starts on a new database.
public class Testovi : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own main window.
    /// </summary>
    readonly belrovoAkc glavni = new belrovoAkc();

    /// <summary>
    /// ToList copies the collection first, because closing a form removes it from OpenForms during
    /// the loop.
    /// </summary>
    public void Dispose() { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); }

    /// <summary>
    /// Runs any SQL on the main window's private connection and returns the first column of the
    /// first row as text. It returns null when no rows come back, as for inserts and deletes.
    /// </summary>
    string Sql(string sql)
    {
        var tabela = new DataTable();
        new SqlDataAdapter(sql, Polje<SqlConnection>(glavni, "kon")).Fill(tabela);
        return tabela.Rows.Count > 0 ? tabela.Rows[0][0].ToString() : null;
    }

    const BindingFlags Skriveno = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// GetField returns null for a missing name, so a mistyped field name ends in a
    /// NullReferenceException.
    /// </summary>
    static T Polje<T>(object o, string ime) => (T)o.GetType().GetField(ime, Skriveno).GetValue(o);

    static void Upisi(Form f, string polje, string tekst) => Polje<Control>(f, polje).Text = tekst;

    /// <summary>
    /// Passes null for both sender and e, so it suits only two-parameter handlers that read
    /// neither.
    /// </summary>
    static void Klik(object o, string ime) => o.GetType().GetMethod(ime, Skriveno).Invoke(o, new object[2]);

    /// <summary>
    /// Reads column i of the DataTable bound as the grid's DataSource, not the displayed cells. The
    /// cast assumes Napuni binds a DataTable.
    /// </summary>
    static string[] Stupac(object o, string grid, int i) =>
        ((DataTable)Polje<DataGridView>(o, grid).DataSource).Rows.Cast<DataRow>().Select(r => r[i].ToString()).ToArray();

    // Runs act on the open form of type ime (a dialog or message box) once it is shown; returns the timer.
    static Timer Kad(string ime, Action<Form> act)
    {
        // A WinForms Timer ticks on the UI message loop, which keeps running while a modal dialog
        // is open, so act runs inside that dialog's loop.
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // The Visible test skips forms that are created but not yet shown. LastOrDefault takes
            // the most recently opened match.
            var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == ime && x.Visible);
            // Stopping first keeps the timer from firing again while act opens or answers further
            // dialogs.
            if (f != null) { t.Stop(); act(f); }
        };
        t.Start();
        return t;
    }

    /// <summary>
    /// Setting DialogResult on the modal message box ends it and hands that answer back to the code
    /// that showed it.
    /// </summary>
    static Timer Odgovori(DialogResult odgovor) => Kad("MessageBoxForm", m => m.DialogResult = odgovor);

    // A customer and its promotion, listed on the shown main window and selected there.
    void Akcija(int broj, string vrsta)
    {
        // For example, broj 20 gives customer K20 'Kupac 20' and header 20 'Akcija 20' of kind
        // vrsta for that customer.
        Sql("insert into ovnKupci values ('K" + broj + "', 'Kupac " + broj + "') insert into ovnZaglavlja values (" + broj + ", 'K" +
            broj + "', 'Kupac " + broj + "', 'Akcija " + broj + "', '2026-03-01 00:00:00', '2026-03-31 00:00:00', '', '" + vrsta + "')");
        glavni.Show();
        // Setting the combo's text switches the list to that kind, as the first test checks.
        Polje<ToolStripComboBox>(glavni, "cbVrsta").Text = vrsta;
        var spisak = Polje<DataGridView>(glavni, "dgSpisak");
        // Single throws unless exactly one listed row has broj in its first cell, so each test
        // uses its own number.
        spisak.CurrentCell = spisak.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == broj.ToString()).Cells[0];
    }

    // The shown main window on a kind with no promotions; Izmjeni, items and Izlaz then open nothing.
    void Prazno()
    {
        // Clearing every Potvrđene header empties that kind's list, whatever earlier tests left in
        // the shared database.
        Sql("delete from ovnZaglavlja where Vrsta = 'Potvrđene'");
        glavni.Show();
        Polje<ToolStripComboBox>(glavni, "cbVrsta").Text = "Potvrđene";
    }

    /// <summary>
    /// Column 3 holds the promotion name. At start only Prijedlozi are listed, and changing the
    /// combo reloads the list with Potvrđene only.
    /// </summary>
    [Fact]
    public void StartListsProposalsAndTheComboListsConfirmed()
    {
        Sql("insert into ovnZaglavlja (BrojAkc, NazAkc, Vrsta) values (1, 'Prijedlog', 'Prijedlozi') " +
            "insert into ovnZaglavlja (BrojAkc, NazAkc, Vrsta) values (2, 'Potvrđena', 'Potvrđene')");
        glavni.Show();
        Assert.DoesNotContain("Potvrđena", Stupac(glavni, "dgSpisak", 3));
        Assert.Contains("Prijedlog", Stupac(glavni, "dgSpisak", 3));
        Polje<ToolStripComboBox>(glavni, "cbVrsta").Text = "Potvrđene";
        Assert.Equal(new[] { "Potvrđena" }, Stupac(glavni, "dgSpisak", 3));
    }

    [Fact]
    public void DeleteRemovesAPromotionWithItemsAndSkipsAnEmptyList()
    {
        Sql("delete from ovnZaglavlja where Vrsta = 'Potvrđene'");
        Akcija(10, "Potvrđene");
        Sql("insert into ovnStavke values (10, 'A', 'Artikl', 1) insert into ovnStavke values (10, 'B', 'Artikl', 2)");
        // The Yes answer confirms the delete. After it, the list is empty and both items of
        // promotion 10 are gone.
        Odgovori(DialogResult.Yes);
        Klik(glavni, "btnIzbrisi_Click");
        Assert.Empty(Stupac(glavni, "dgSpisak", 0));
        Assert.Equal("0", Sql("select count(*) from ovnStavke where BrojAkc = 10"));
        // With the list empty the second click asks nothing, so this timer never finds a box and
        // stays enabled. It is then stopped by hand.
        var pitanje = Odgovori(DialogResult.No);
        Klik(glavni, "btnIzbrisi_Click");
        Assert.True(pitanje.Enabled);
        pitanje.Stop();
    }

    [Fact]
    public void NovaSavesAProposalThatTheListShowsAndNothingWithoutACustomer()
    {
        Akcija(20, "Prijedlozi");
        // This runs inside btnNova_Click's dialog. The first save has no customer, so the OK timer
        // answers its warning and nothing is written. The second save comes after picking K20.
        Kad("NovaAkc", f =>
        {
            Upisi(f, "tbNaziv", "Nova akcija");
            Odgovori(DialogResult.OK);
            Klik(f, "btnSpremi_Click");
            Assert.Equal("0", Sql("select count(*) from ovnZaglavlja where NazAkc = 'Nova akcija'"));
            // Setting Text on the DropDownList combo is relied on to select the matching item, so
            // SelectedIndex becomes valid.
            Upisi(f, "cbKupac", "K20-Kupac 20");
            Klik(f, "btnSpremi_Click");
        });
        Klik(glavni, "btnNova_Click");
        Assert.Contains("Nova akcija", Stupac(glavni, "dgSpisak", 3));
        // The new header has the highest number, from NovaAkc's max-plus-one insert.
        Assert.Equal("K20", Sql("select SifKupca from ovnZaglavlja where NazAkc = 'Nova akcija' and BrojAkc = (select max(BrojAkc) from ovnZaglavlja)"));
    }

    [Fact]
    public void IzmjeniChangesTheSelectedPromotion()
    {
        Prazno();
        // Izmjeni is clicked on the empty list before any Kad timer is armed.
        Klik(glavni, "btnIzmjeni_Click");
        Akcija(30, "Prijedlozi");
        // The combo shows the stored customer as code-name, the same text NovaAkc builds for its
        // items.
        Kad("NovaAkc", f => { Assert.Equal("K30-Kupac 30", Polje<ComboBox>(f, "cbKupac").Text); Upisi(f, "tbNaziv", "Izmijenjena"); Klik(f, "btnSpremi_Click"); });
        Klik(glavni, "btnIzmjeni_Click");
        Assert.Contains("Izmijenjena", Stupac(glavni, "dgSpisak", 3));
    }

    [Fact]
    public void ItemsAddedToAPromotionStayListedButNotWithABadPrice()
    {
        Prazno();
        Klik(glavni, "dgSpisak_CellMouseDoubleClick");
        Akcija(50, "Prijedlozi");
        Kad("StavkeAkc", f =>
        {
            // "pet" is not a number, so the first add warns (the OK timer answers) and inserts
            // nothing. A1 and A2 follow with valid prices.
            Upisi(f, "tbSifra", "A0"); Upisi(f, "tbCijena", "pet"); Odgovori(DialogResult.OK); Klik(f, "btnDodaj_Click");
            Upisi(f, "tbSifra", "A1"); Upisi(f, "tbCijena", "2.5"); Klik(f, "btnDodaj_Click");
            Upisi(f, "tbSifra", "A2"); Upisi(f, "tbCijena", "4"); Klik(f, "btnDodaj_Click");
            f.Close();
        });
        Klik(glavni, "dgSpisak_CellMouseDoubleClick");
        string[] cijene = null;
        Kad("StavkeAkc", f => { cijene = Stupac(f, "dgStavke", 2); f.Close(); });
        Klik(glavni, "dgSpisak_CellMouseDoubleClick");
        // Only the two valid items are stored, with their prices read back as 2.5 and 4.
        Assert.Equal(new[] { "2.5", "4" }, cijene);
    }

    [Fact]
    public void CustomersAddedAreListedAndOfferedByNovaButNotWithoutAName()
    {
        glavni.Show();
        Klik(glavni, "btnKupci_Click");
        var kupci = Application.OpenForms.OfType<Kupci>().Single();
        // K70 has a code but no name, so its add warns and K70 is never stored. The K7 filter
        // below therefore finds only K71 and K72.
        Upisi(kupci, "tbSifra", "K70");
        Odgovori(DialogResult.OK);
        Klik(kupci, "btnDodaj_Click");
        foreach (var sifra in new[] { "K71", "K72" })
        {
            Upisi(kupci, "tbSifra", sifra);
            Upisi(kupci, "tbNaziv", "Kupac " + sifra);
            Klik(kupci, "btnDodaj_Click");
        }
        Assert.Equal(new[] { "K71", "K72" }, Stupac(kupci, "dgKupci", 0).Where(s => s.StartsWith("K7")));
        object[] ponuda = null;
        // NovaAkc reads customers when it is built, so those added just before appear in its
        // combo.
        Kad("NovaAkc", f => { ponuda = Polje<ComboBox>(f, "cbKupac").Items.Cast<object>().ToArray(); f.Close(); });
        Klik(glavni, "btnNova_Click");
        Assert.Contains("K71-Kupac K71", ponuda);
        Assert.Contains("K72-Kupac K72", ponuda);
    }

    [Fact]
    public void IzlazSumsWhatTheCustomerTookDuringThePromotion()
    {
        Prazno();
        // The menu item is first clicked on the empty list, then again with promotion 90 selected.
        Klik(glavni, "izlazToolStripMenuItem_Click");
        Akcija(90, "Prijedlozi");
        // K90 takes I1 twice within the period (2 and 3.5) and 100 on the day after it. K91 takes
        // 1000. Only 2 + 3.5 = 5.5 falls in K90's window.
        Sql("insert into ovnStavke values (90, 'I1', 'Artikl', 1) " +
            "insert into ovnIzlaz values ('K90', 'I1', '2026-03-01 08:00:00', 2) insert into ovnIzlaz values ('K90', 'I1', '2026-03-31 18:00:00', 3.5) " +
            "insert into ovnIzlaz values ('K90', 'I1', '2026-04-01 08:00:00', 100) insert into ovnIzlaz values ('K91', 'I1', '2026-03-10 08:00:00', 1000)");
        Klik(glavni, "izlazToolStripMenuItem_Click");
        // Column 2 is Količina, the summed quantity.
        Assert.Equal(new[] { "5.5" }, Stupac(Application.OpenForms.OfType<IzlazAkcije>().Single(), "dgIzlaz", 2));
    }
}
