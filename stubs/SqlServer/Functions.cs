// Stand-in for Microsoft SQL Server: T-SQL built-in functions and conversions, as SQLite functions.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlStandIn;

public static class Functions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string IsoFmt = "yyyy-MM-dd HH:mm:ss.fff";
    public static string Iso(DateTime d) => d.ToString(IsoFmt, Inv);

    static readonly string[] IsoFormats = { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss" };
    static readonly string[] DayFirst, MonthFirst, TimeOnly = { "H:m", "H:m:s", "H:m:s.FFFFFFF", "h:m tt", "h:m:s tt", "h:mtt", "h:m:stt", "h tt", "htt" };
    static Functions()
    {
        var times = new[] { "", " H:m", " H:m:s", " H:m:s.FFFFFFF", " h:m tt", " h:m:s tt", " h:mtt", " h:m:stt", " h:m:s.FFFFFFF tt" };
        var dl = new List<string>(); var ml = new List<string>();
        foreach (var sep in new[] { "/", "-", "." })
            foreach (var y in new[] { "yyyy", "yy" })
                foreach (var t in times) { dl.Add($"d{sep}M{sep}{y}{t}"); ml.Add($"M{sep}d{sep}{y}{t}"); }
        foreach (var t in times) { dl.Add("d MMM yyyy" + t); dl.Add("MMM d yyyy" + t); dl.Add("d MMMM yyyy" + t); ml.Add("MMM d yyyy" + t); }
        DayFirst = dl.ToArray(); MonthFirst = ml.ToArray();
    }

    public static DateTime? ParseDate(object v, int style = 0)
    {
        switch (v)
        {
            case null: return null;
            case DateTime d: return d;
            case long l: return new DateTime(1900, 1, 1).AddDays(l);
            case double dd: return new DateTime(1900, 1, 1).AddDays(dd);
        }
        var s = Convert.ToString(v, Inv).Trim();
        while (s.Contains("  ")) s = s.Replace("  ", " ");
        if (s.Length == 0) return new DateTime(1900, 1, 1);
        var st = DateTimeStyles.AllowWhiteSpaces;
        if (DateTime.TryParseExact(s, IsoFormats, Inv, st, out var r)) return r;
        // With no style, the day-first formats are tried before the month-first ones, so
        // '03/04/2020' is 3 April; SQL Server under us_english reads it month-first as March 4.
        bool mdy = style == 101 || style == 1 || style == 110 || style == 10 || style == 22;
        if (DateTime.TryParseExact(s, mdy ? MonthFirst : DayFirst, Inv, st, out r)) return r;
        if (DateTime.TryParseExact(s, mdy ? DayFirst : MonthFirst, Inv, st, out r)) return r;
        if (DateTime.TryParseExact(s, TimeOnly, Inv, st | DateTimeStyles.NoCurrentDateDefault, out r)) return new DateTime(1900, 1, 1).Add(r.TimeOfDay);
        if (DateTime.TryParse(s, Inv, st, out r)) return r;
        return null;
    }

    public static bool LooksIso(object v) => v is string s && s.Length >= 19 && s.Length <= 23 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && DateTime.TryParseExact(s, IsoFormats, Inv, DateTimeStyles.None, out _);

    public static string FormatDate(DateTime d, int style)
    {
        switch (style)
        {
            case 1: return d.ToString("MM/dd/yy", Inv);
            case 101: return d.ToString("MM/dd/yyyy", Inv);
            case 3: return d.ToString("dd/MM/yy", Inv);
            case 103: return d.ToString("dd/MM/yyyy", Inv);
            case 4: return d.ToString("dd.MM.yy", Inv);
            case 104: return d.ToString("dd.MM.yyyy", Inv);
            case 5: return d.ToString("dd-MM-yy", Inv);
            case 105: return d.ToString("dd-MM-yyyy", Inv);
            case 6: return d.ToString("dd MMM yy", Inv);
            case 106: return d.ToString("dd MMM yyyy", Inv);
            case 7: return d.ToString("MMM dd, yy", Inv);
            case 107: return d.ToString("MMM dd, yyyy", Inv);
            case 8: case 24: case 108: return d.ToString("HH:mm:ss", Inv);
            case 10: return d.ToString("MM-dd-yy", Inv);
            case 110: return d.ToString("MM-dd-yyyy", Inv);
            case 11: return d.ToString("yy/MM/dd", Inv);
            case 111: return d.ToString("yyyy/MM/dd", Inv);
            case 12: return d.ToString("yyMMdd", Inv);
            case 112: return d.ToString("yyyyMMdd", Inv);
            case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
            case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
            case 21: case 25: case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
            case 23: return d.ToString("yyyy-MM-dd", Inv);
            case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
            case 22: return d.ToString("MM/dd/yy hh:mm:ss tt", Inv);
            case 9: case 109: return d.ToString("MMM dd yyyy hh:mm:ss:ffftt", Inv);
            case 13: case 113: return d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv);
            // An unlisted style number falls back to the style-0 layout here, where SQL Server
            // rejects it with an error.
            default:
                var h = d.Hour % 12 == 0 ? 12 : d.Hour % 12;
                return d.ToString("MMM", Inv) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + h.ToString().PadLeft(2) + ":" + d.ToString("mm", Inv) + (d.Hour < 12 ? "AM" : "PM");
        }
    }

    public static string NumToString(object v) => v switch
    {
        double d when d == Math.Floor(d) && Math.Abs(d) < 1e15 => ((long)d).ToString(Inv),
        double d => d.ToString("0.###############", Inv),
        decimal m => m.ToString(Inv),
        bool b => b ? "1" : "0",
        byte[] b => "0x" + Convert.ToHexString(b),
        _ => Convert.ToString(v, Inv)
    };

    static bool TryNum(object v, out double d)
    {
        d = 0;
        switch (v)
        {
            case long l: d = l; return true;
            case double x: d = x; return true;
            case string s: return double.TryParse(s.Trim(), NumberStyles.Float, Inv, out d);
        }
        return false;
    }

    static object ToInt(object v, string tname)
    {
        switch (v)
        {
            case long: return v;
            case double d: return (long)Math.Truncate(d);
            case string s:
                s = s.Trim(); if (s.Length == 0) return 0L;
                if (long.TryParse(s, NumberStyles.Integer, Inv, out var l)) return l;
                if (LooksIso(s)) return (long)(ParseDate(s).Value - new DateTime(1900, 1, 1)).TotalDays;
                throw new SqlError(245, $"Conversion failed when converting the nvarchar value '{s}' to data type {tname}.");
            default: return 0L;
        }
    }

    /// <summary>CONVERT/CAST of a SQLite value to a T-SQL type (by name, e.g. "datetime", "varchar(20)", "decimal(18,2)").</summary>
    public static object Convert_(string type, object v, long? style)
    {
        if (v == null || v is DBNull) return null;
        var t = SqlType.Parse(type); int st = (int)(style ?? 0);
        if (v is string es && es.Trim().Length == 0 && t?.Kind is 'f' or 'b') return t.Kind == 'f' ? 0.0 : 0L;
        string tn = type.ToLowerInvariant(); int paren = tn.IndexOf('('); if (paren >= 0) tn = tn[..paren];
        switch (t?.Kind)
        {
            case 'D': case 'a':
                {
                    var d = ParseDate(v, st) ?? throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                    return Iso(t.Kind == 'a' ? d.Date : tn == "smalldatetime" ? d.AddSeconds(-d.Second).AddMilliseconds(-d.Millisecond) : d);
                }
            case 'i': case 'l': return ToInt(v, tn);
            case 'b':
                if (v is string bs) { bs = bs.Trim(); if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L; if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L; }
                return TryNum(v, out var bd) ? (bd != 0 ? 1L : 0L) : throw new SqlError(245, $"Conversion failed when converting the nvarchar value '{v}' to data type bit.");
            case 'f':
                return TryNum(v, out var fd) ? fd : throw new SqlError(8114, "Error converting data type nvarchar to float.");
            case 'd':
                if (!TryNum(v, out var dd)) throw new SqlError(8114, "Error converting data type nvarchar to numeric.");
                // Only the scale is applied and a double comes back, so a value too big for the
                // declared precision is not rejected with SQL Server's arithmetic overflow error.
                return Math.Round(dd, t.Scale, MidpointRounding.AwayFromZero);
            case 'x':
                // A number becomes the 8 bytes of a long in machine byte order, whereas SQL Server
                // gives big-endian bytes sized to the source type, 0x00000001 for int 1.
                return v is byte[] ? v : v is string xs ? Encoding.Unicode.GetBytes(xs) : BitConverter.GetBytes(Convert.ToInt64(v));
            default:
                {
                    string s = LooksIso(v) ? FormatDate(ParseDate(v).Value, st) : NumToString(v);
                    if (t != null && t.Len > 0 && s.Length > t.Len) s = s[..t.Len];
                    return s;
                }
        }
    }

    public static object Add(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is byte[] || b is byte[]) return null;
        // A non-numeric string with a number is concatenated here, whereas SQL Server converts the
        // string to the number's type and fails, as for 'abc' + 1.
        if (a is string && !TryNum(a, out _)) return (string)a + NumToString(b);
        if (b is string && !TryNum(b, out _)) return NumToString(a) + (string)b;
        if (a is long la && b is long lb) return la + lb;
        if (a is long && b is string s1 && long.TryParse(s1.Trim(), out var l1)) return (long)a + l1;
        if (b is long && a is string s2 && long.TryParse(s2.Trim(), out var l2)) return (long)b + l2;
        TryNum(a, out var da); TryNum(b, out var db); return da + db;
    }

    static string Part(object p) => (Convert.ToString(p) ?? "").ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "y", "qq" or "q" or "quarter" => "q", "mm" or "m" or "month" => "M",
        "dy" or "y" or "dayofyear" => "dy", "dd" or "d" or "day" => "d", "wk" or "ww" or "week" => "wk", "dw" or "w" or "weekday" => "dw",
        "hh" or "hour" => "h", "mi" or "n" or "minute" => "mi", "ss" or "s" or "second" => "s", "ms" or "millisecond" => "ms", var x => x
    };

    public static object DatePart(object p, object v)
    {
        var d = ParseDate(v); if (d == null) return null; var x = d.Value;
        return (long)(Part(p) switch
        {
            "y" => x.Year, "q" => (x.Month - 1) / 3 + 1, "M" => x.Month, "dy" => x.DayOfYear, "d" => x.Day,
            "wk" => (x.DayOfYear + (int)new DateTime(x.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "dw" => (int)x.DayOfWeek + 1,
            "h" => x.Hour, "mi" => x.Minute, "s" => x.Second, "ms" => x.Millisecond, _ => throw new SqlError(155, $"'{p}' is not a recognized datepart option.")
        });
    }

    public static object DateDiff(object p, object a, object b)
    {
        var da = ParseDate(a); var db = ParseDate(b); if (da == null || db == null) return null;
        DateTime x = da.Value, y = db.Value;
        return Part(p) switch
        {
            "y" => (long)(y.Year - x.Year), "q" => (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3), "M" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month),
            "d" or "dy" => (long)(y.Date - x.Date).TotalDays, "wk" => (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7),
            "h" => (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
            "mi" => (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
            "s" => (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
            "ms" => (long)(y - x).TotalMilliseconds, _ => throw new SqlError(155, $"'{p}' is not a recognized datediff option.")
        };
    }
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    public static object DateAdd(object p, object n, object v)
    {
        var d = ParseDate(v); if (d == null || n == null) return null; var x = d.Value; TryNum(n, out var k); int i = (int)k;
        return Iso(Part(p) switch
        {
            "y" => x.AddYears(i), "q" => x.AddMonths(3 * i), "M" => x.AddMonths(i), "d" or "dy" or "dw" => x.AddDays(i), "wk" => x.AddDays(7 * i),
            "h" => x.AddHours(i), "mi" => x.AddMinutes(i), "s" => x.AddSeconds(i), "ms" => x.AddMilliseconds(i), _ => throw new SqlError(155, $"'{p}' is not a recognized dateadd option.")
        });
    }

    public static object Str(object v, object len, object dec)
    {
        if (v == null) return null; TryNum(v, out var d);
        int l = len == null ? 10 : Convert.ToInt32(len), dc = dec == null ? 0 : Math.Min(16, Convert.ToInt32(dec));
        var s = Math.Round(d, dc, MidpointRounding.AwayFromZero).ToString("F" + dc, Inv);
        if (s.Length > l) { var s0 = Math.Round(d, 0, MidpointRounding.AwayFromZero).ToString("F0", Inv); s = s0.Length <= l ? s[..l].TrimEnd('.') : new string('*', l); }
        return s.PadLeft(l);
    }

    static string S(object v) => v == null ? null : v is string s ? s : NumToString(v);

    public static void Register(SqliteConnection c, Db db)
    {
        c.CreateCollation("NOCASE", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateFunction("tsql_getdate", (object[] a) => Iso(DateTime.Now), false);
        c.CreateFunction("tsql_getutcdate", (object[] a) => Iso(DateTime.UtcNow), false);
        c.CreateFunction("tsql_convert", (object[] a) => Convert_((string)a[0], N(a[1]), a.Length > 2 && N(a[2]) != null ? Convert.ToInt64(a[2]) : null), true);
        c.CreateFunction("tsql_add", (object[] a) => Add(N(a[0]), N(a[1])), true);
        c.CreateFunction("tsql_datepart", (object[] a) => DatePart(a[0], N(a[1])), true);
        c.CreateFunction("tsql_datename", (object[] a) => { var d = ParseDate(N(a[1])); if (d == null) return null; var p = Part(a[0]); return p == "M" ? d.Value.ToString("MMMM", Inv) : p == "dw" ? d.Value.DayOfWeek.ToString() : NumToString(DatePart(a[0], N(a[1]))); }, true);
        c.CreateFunction("tsql_datediff", (object[] a) => DateDiff(a[0], N(a[1]), N(a[2])), true);
        c.CreateFunction("tsql_dateadd", (object[] a) => DateAdd(a[0], N(a[1]), N(a[2])), true);
        c.CreateFunction("tsql_str", (object[] a) => Str(N(a[0]), a.Length > 1 ? N(a[1]) : null, a.Length > 2 ? N(a[2]) : null), true);
        c.CreateFunction("tsql_space", (object[] a) => N(a[0]) == null ? null : new string(' ', Math.Max(0, Convert.ToInt32(a[0]))), true);
        c.CreateFunction("tsql_len", (object[] a) => N(a[0]) == null ? null : (object)(long)S(a[0]).TrimEnd(' ').Length, true);
        // Every non-binary value counts 2 bytes per character of its text, as nvarchar does; SQL
        // Server counts 1 per character for varchar.
        c.CreateFunction("tsql_datalength", (object[] a) => N(a[0]) switch { null => null, byte[] b => (object)(long)b.Length, var x => (long)S(x).Length * 2 }, true);
        // A negative length is clamped to 0 and gives an empty string, where SQL Server's LEFT and
        // RIGHT raise an invalid length error.
        c.CreateFunction("tsql_left", (object[] a) => { var s = S(N(a[0])); if (s == null || N(a[1]) == null) return null; int n = Convert.ToInt32(a[1]); return s[..Math.Clamp(n, 0, s.Length)]; }, true);
        c.CreateFunction("tsql_right", (object[] a) => { var s = S(N(a[0])); if (s == null || N(a[1]) == null) return null; int n = Math.Clamp(Convert.ToInt32(a[1]), 0, s.Length); return s[(s.Length - n)..]; }, true);
        c.CreateFunction("tsql_substring", (object[] a) =>
        {
            var s = S(N(a[0])); if (s == null || N(a[1]) == null || N(a[2]) == null) return null;
            long st = Convert.ToInt64(a[1]), len = Convert.ToInt64(a[2]); long end = st + len; st = Math.Max(st, 1); end = Math.Min(end, s.Length + 1);
            return end <= st ? "" : s.Substring((int)st - 1, (int)(end - st));
        }, true);
        c.CreateFunction("tsql_replace", (object[] a) => { var s = S(N(a[0])); var f = S(N(a[1])); var r = S(N(a[2])); if (s == null || f == null || r == null) return null; return f.Length == 0 ? s : s.Replace(f, r, StringComparison.OrdinalIgnoreCase); }, true);
        c.CreateFunction("tsql_charindex", (object[] a) => { var f = S(N(a[0])); var s = S(N(a[1])); if (f == null || s == null) return null; int st = a.Length > 2 && N(a[2]) != null ? Math.Max(1, Convert.ToInt32(a[2])) : 1; if (st > s.Length) return (object)0L; return (object)(long)(s.IndexOf(f, st - 1, StringComparison.OrdinalIgnoreCase) + 1); }, true);
        c.CreateFunction("tsql_concat", (object[] a) => string.Concat(a.Select(x => S(N(x)) ?? "")), true);
        c.CreateFunction("tsql_ceiling", (object[] a) => N(a[0]) == null ? null : (object)Math.Ceiling(Convert.ToDouble(a[0], Inv)), true);
        c.CreateFunction("tsql_floor", (object[] a) => N(a[0]) == null ? null : (object)Math.Floor(Convert.ToDouble(a[0], Inv)), true);
        // The optional third argument, which in SQL Server makes ROUND truncate, is ignored, so
        // ROUND(2.56, 1, 1) gives 2.6 here instead of 2.5.
        c.CreateFunction("tsql_round", (object[] a) => { if (N(a[0]) == null) return null; TryNum(a[0], out var d); int n = a.Length > 1 && N(a[1]) != null ? Convert.ToInt32(a[1]) : 0; if (n >= 0) return (object)Math.Round(d, Math.Min(n, 15), MidpointRounding.AwayFromZero); var f = Math.Pow(10, -n); return (object)(Math.Round(d / f, MidpointRounding.AwayFromZero) * f); }, true);
        // Strings such as '$' or '+' count as not numeric here, though SQL Server's ISNUMERIC
        // returns 1 for them.
        c.CreateFunction("tsql_isnumeric", (object[] a) => N(a[0]) is long or double ? 1L : TryNum(N(a[0]), out _) ? 1L : 0L, true);
        c.CreateFunction("tsql_isdate", (object[] a) => N(a[0]) is string s && ParseDate(s) != null ? 1L : 0L, true);
        c.CreateFunction("tsql_newid", (object[] a) => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        // Any third culture argument is ignored and the invariant culture formats, whereas SQL
        // Server's FORMAT uses that argument or the session language.
        c.CreateFunction("tsql_format", (object[] a) =>
        {
            var v = N(a[0]); var f = S(N(a[1])); if (v == null || f == null) return null;
            if (LooksIso(v)) return ParseDate(v).Value.ToString(f, Inv);
            TryNum(v, out var d); return d.ToString(f, Inv);
        }, true);
        c.CreateFunction("tsql_object_id", (object[] a) =>
        {
            // Only the last dotted part of the name is looked up and any second type argument is
            // ignored, unlike OBJECT_ID, which honours schema, database and type.
            var n = S(N(a[0])); if (n == null) return null; n = n.Split('.').Last().Trim('[', ']', '"');
            var hit = db.Scalar("SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name=@n COLLATE NOCASE UNION ALL SELECT name FROM __tsql_proc WHERE name=@n UNION ALL SELECT name FROM __tsql_trigger WHERE name=@n", ("@n", n));
            return hit == null ? null : (object)ObjectId((string)hit);
        }, false);
    }

    static object N(object v) => v is DBNull ? null : v;
    public static long ObjectId(string name) { uint h = 2166136261; foreach (var ch in name.ToLowerInvariant()) h = (h ^ ch) * 16777619; return (h & 0x3FFFFFFF) + 1000; }
}
