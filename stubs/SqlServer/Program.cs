// SQL Server's stand-in, not SQL Server: on 127.0.0.1:1433 it speaks the TDS 7.4 that SqlClient uses (no TLS,
// no login check) and runs each statement on SQLite. Args: the schema, the database file (made when missing).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

var baza = "Data Source=" + args[1];
if (!File.Exists(args[1]))
    using (var c = new SqliteConnection(baza))
    {
        c.Open();
        new SqliteCommand(File.ReadAllText(args[0]), c).ExecuteNonQuery();
    }
var slusatelj = new TcpListener(IPAddress.Loopback, 1433);
slusatelj.Start();
Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433, " + args[1]);
while (true)
{
    var klijent = slusatelj.AcceptTcpClient();
    new Thread(() =>
    {
        try { new Sesija(klijent.GetStream(), new SqliteConnection(baza)).Run(); }
        catch (IOException) { }
        klijent.Close();
    }).Start();
}

class Sesija(NetworkStream mreza, SqliteConnection db)
{
    readonly BinaryWriter o = new(new MemoryStream());
    byte[] m = [];
    int p;

    public void Run()
    {
        db.Open();
        while (true)
        {
            int vrsta = Primi();
            if (vrsta == 0x12) // PRELOGIN: version, ENCRYPTION = 2 (not supported)
                o.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
            else if (vrsta == 0x10) // LOGIN7: ENVCHANGE database and collation, LOGINACK, DONE
            {
                o.Write((byte)0xE3); o.Write((short)17); o.Write((byte)1); Ime("novosti"); o.Write((byte)0);
                o.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0, 0 });
                o.Write((byte)0xAD); o.Write((short)18); o.Write(new byte[] { 1, 0x74, 0, 0, 4 }); Ime("stub"); o.Write(0x10);
                Done(0xFD, 0, 0, 0);
            }
            else if (vrsta == 1) // SQL batch: ALL_HEADERS, then the text
                Izvrsi(Encoding.Unicode.GetString(m, p = BitConverter.ToInt32(m), m.Length - p), [], false);
            else if (vrsta == 3) // RPC sp_executesql: statement, declarations, then each parameter
            {
                p = BitConverter.ToInt32(m) + 6;
                var sql = (string)Parametar().v;
                Parametar();
                var ps = new List<(string, object)>();
                while (p < m.Length) ps.Add(Parametar());
                Izvrsi(sql, ps, true);
            }
            Posalji();
        }
    }

    int Primi()
    {
        var poruka = new MemoryStream();
        var h = new byte[8];
        do
        {
            mreza.ReadExactly(h);
            var dio = new byte[(h[2] << 8 | h[3]) - 8];
            mreza.ReadExactly(dio);
            poruka.Write(dio);
        } while ((h[1] & 1) == 0);
        m = poruka.ToArray();
        p = 0;
        return h[0];
    }

    void Posalji()
    {
        var izlaz = (MemoryStream)o.BaseStream;
        var b = izlaz.ToArray();
        for (int i = 0, n = 0; i < b.Length || n == 0; i += 4088, n++)
        {
            int d = Math.Min(4088, b.Length - i);
            mreza.Write([4, (byte)(i + d == b.Length ? 1 : 0), (byte)((d + 8) >> 8), (byte)(d + 8), 0, 0, (byte)(n + 1), 0]);
            mreza.Write(b, i, d);
        }
        izlaz.SetLength(0);
    }

    (string n, object v) Parametar()
    {
        string ime = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
        p += m[p] * 2 + 2;
        int tip = m[p++];
        if (tip == 0xE7) // NVARCHAR (max length, collation, length, UTF-16)
        {
            p += 7;
            int d = U16();
            return (ime, d == 0xFFFF ? DBNull.Value : Tekst(d));
        }
        // This stub turns NUMERICN parameters into doubles, so a value SQL Server would keep as an
        // exact decimal can lose digits here.
        int skala = tip == 0x6C ? m[p += 2] : 0; // NUMERICN: max length, precision, scale
        int duljina = m[++p];
        var b = m[++p..(p += duljina)];
        return (ime, b.Length == 0 ? DBNull.Value : tip switch
        {
            0x6F => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddSeconds(BitConverter.ToUInt32(b, 4) / 300.0),
            0x6C => (double)new BigInteger([.. b[1..], 0]) / Math.Pow(10, skala) * (b[0] == 1 ? 1 : -1),
            _ => (long)new BigInteger(b), // INTN
        });
    }

    int U16() => m[p++] | m[p++] << 8;

    string Tekst(int d) => Encoding.Unicode.GetString(m, (p += d) - d, d);

    void Ime(string s) { o.Write((byte)s.Length); o.Write(Encoding.Unicode.GetBytes(s)); }

    void Done(int token, int status, int cmd, long broj)
    {
        o.Write((byte)token); o.Write((short)status); o.Write((short)cmd); o.Write(broj);
    }

    // A batch is split before each delete, insert or update outside quotes, as SQL Server needs no ';'.
    void Izvrsi(string sql, List<(string n, object v)> ps, bool rpc)
    {
        // SQL Server parses a batch itself, but this stub splits only before delete, insert and
        // update. Any other statement that follows without ';' stays in the same SQLite command
        // text.
        var naredbe = Regex.Split(sql.Trim(), @"(?<=^(?:[^']*'[^']*')*[^']*)\s+(?=(?:delete|insert|update)\b)", RegexOptions.IgnoreCase);
        for (int i = 0; i < naredbe.Length; i++)
        {
            var c = new SqliteCommand(naredbe[i], db);
            foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v);
            int status = 0x10 | (rpc || i < naredbe.Length - 1 ? 1 : 0), cmd = 0xC3;
            long broj = 0;
            try
            {
                using var r = c.ExecuteReader();
                if (r.FieldCount == 0) broj = r.RecordsAffected;
                else
                {
                    var redovi = new List<object[]>();
                    while (r.Read()) { var red = new object[r.FieldCount]; r.GetValues(red); redovi.Add(red); }
                    Rezultat(r, redovi);
                    broj = redovi.Count;
                    cmd = 0xC1;
                }
            }
            catch (SqliteException e)
            {
                var t = Encoding.Unicode.GetBytes(e.Message);
                // This stub reports every SQLite error under the one fixed number 50000 with
                // SQLite's message, while SQL Server gives each error its own number.
                o.Write((byte)0xAA); o.Write((short)(14 + t.Length)); o.Write(50000); o.Write(new byte[] { 1, 16 });
                o.Write((short)e.Message.Length); o.Write(t); o.Write((short)0); o.Write(1);
                status |= 2;
            }
            Done(rpc ? 0xFF : 0xFD, status, cmd, broj);
        }
        if (rpc) { o.Write((byte)0x79); o.Write(0); Done(0xFE, 0, 0, 0); }
    }

    // COLMETADATA and ROWs, each column typed from its declared type or else from its values.
    void Rezultat(SqliteDataReader r, List<object[]> redovi)
    {
        var tipovi = new byte[r.FieldCount];
        o.Write((byte)0x81); o.Write((short)tipovi.Length);
        for (int i = 0; i < tipovi.Length; i++)
        {
            var d = r.GetDataTypeName(i).ToLowerInvariant();
            var vr = redovi.Select(red => red[i]).Where(v => v is not DBNull);
            // SQL Server sends each column's real type. Here, a column with no declared type and
            // only nulls goes out as text, and one holding any double is written as a double.
            tipovi[i] = (byte)(d.StartsWith("datetime") ? 0x6F : d.StartsWith("decimal") || vr.Any(v => v is double) ? 0x6D
                : d.StartsWith("int") || vr.Any() && vr.All(v => v is long) ? 0x26 : 0xE7);
            o.Write(0); o.Write((short)1);
            o.Write(tipovi[i] == 0xE7 ? [0xE7, 0x40, 0x1F, 9, 4, 0xD0, 0, 0] : new byte[] { tipovi[i], 8 });
            Ime(r.GetName(i));
        }
        foreach (var red in redovi)
        {
            o.Write((byte)0xD1);
            for (int i = 0; i < tipovi.Length; i++)
            {
                var v = red[i];
                if (tipovi[i] == 0xE7)
                {
                    var t = v is DBNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture)!);
                    o.Write((short)(t?.Length ?? -1)); o.Write(t ?? []);
                }
                else if (v is DBNull) o.Write((byte)0);
                else if (tipovi[i] == 0x26) { o.Write((byte)8); o.Write(Convert.ToInt64(v)); }
                else if (tipovi[i] == 0x6D) { o.Write((byte)8); o.Write(Convert.ToDouble(v)); }
                else
                {
                    var dt = Convert.ToDateTime(v, CultureInfo.InvariantCulture);
                    o.Write((byte)8); o.Write((dt.Date - new DateTime(1900, 1, 1)).Days); o.Write((uint)(dt.TimeOfDay.Ticks * 3 / 100000));
                }
            }
        }
    }
}
