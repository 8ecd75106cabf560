/*
 * Resolves one shared SQL Server connection string when the type is first used and runs small
 * helper queries against it. The "con" entry in the config file is decrypted, or kept as is if
 * decryption fails but it looks like a plain connection string. It is then normalized, which can
 * open a test connection. Every query method opens its own SqlConnection on sDecrpt. For error
 * logging, callers first fill the static ErrMessg, StackStr, InnerEx, Date, Time and UId
 * properties, then call InsertLog.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

/// <summary> 
/// This class is for all the common used method like getmaxid,getcount,getvalue,decryptconstring,insertlog 
/// </summary>
public class CommonUtility
{
    ///<summary>
    /// Data Table For getting values
    ///</summary>
    public static DataTable dt = new DataTable();

    ///<summary>
    /// Decrypt Connection String
    ///</summary>
    public static string sDecrpt = GetSmartConnectionString(ReadConfiguredConnectionString());

    SqlCommand cmd = new SqlCommand();

    ///<summary>
    /// To Get Exception Message
    ///</summary>
    public static string ErrMessg { get; set; }

    ///<summary>
    /// To Get Stack Trace
    ///</summary>
    public static string StackStr { get; set; }

    ///<summary>
    /// To Get Internal exception if occured
    ///</summary>
    public static string InnerEx { get; set; }

    ///<summary>
    /// To Get Current Date
    ///</summary>
    public static string Date { get; set; }

    ///<summary>
    /// To Get Current Time
    ///</summary>
    public static string Time { get; set; }

    ///<summary>
    /// To Get User Id Of The Logged In User
    ///</summary>
    public static int UId { get; set; }

    ///<summary>
    /// To Get Restaurant Key
    ///</summary>
    public static int ReKey { get; set; }

    /// <summary>
    /// If the "con" entry is missing or reading the configuration throws, this returns an empty
    /// string, so sDecrpt ends up empty and type initialization does not fail.
    /// </summary>
    private static string ReadConfiguredConnectionString()
    {
        try
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["con"];
            return settings == null ? string.Empty : settings.ConnectionString;
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Decryption is tried first, and the plain-text check runs only when Decrypt throws. For
    /// example, "Data Source=.;Initial Catalog=X" that cannot be decrypted is kept unchanged. Text
    /// that cannot be decrypted and has none of the markers gives an empty string.
    /// </summary>
    public static string GetSmartConnectionString(string encryptedStr)
    {
        if (string.IsNullOrWhiteSpace(encryptedStr)) return string.Empty;

        string rawConn;
        try
        {
            rawConn = EnCryptDecrypt.CryptorEngine.Decrypt(encryptedStr, true);
        }
        catch
        {
            if (LooksLikePlainConnectionString(encryptedStr))
                rawConn = encryptedStr;
            else
                return string.Empty;
        }

        return NormalizeConnectionString(rawConn);
    }

    /// <summary>
    /// This replaces the connection string that every later call in this class uses. Blank input is
    /// ignored, so the current value stays.
    /// </summary>
    public static void RefreshConnectionString(string connectionString)
    {
        if (!string.IsNullOrWhiteSpace(connectionString))
        {
            sDecrpt = NormalizeConnectionString(connectionString);
        }
    }

    /// <summary>
    /// The AttachDbFileName key is removed only if a connection without it opens; otherwise the
    /// input comes back unchanged. For example, "Data Source=.;AttachDbFileName=C:\d.mdf;Initial
    /// Catalog=X;" becomes "Data Source=.;Initial Catalog=X;" when that opens.
    /// </summary>
    private static string NormalizeConnectionString(string connectionString)
    {
        if (string.IsNullOrWhiteSpace(connectionString)) return string.Empty;

        if (connectionString.IndexOf("AttachDbFileName", StringComparison.OrdinalIgnoreCase) >= 0 ||
            connectionString.IndexOf("AttachDbFilename", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            // The lazy pattern stops at the first semicolon, so the key is removed only when a ';'
            // follows its value.
            string withoutAttach = Regex.Replace(connectionString, "AttachDbFileName=.*?;", "", RegexOptions.IgnoreCase);
            withoutAttach = Regex.Replace(withoutAttach, "AttachDbFilename=.*?;", "", RegexOptions.IgnoreCase);

            try
            {
                using (SqlConnection testConn = new SqlConnection(withoutAttach))
                {
                    testConn.Open();
                    // Returning inside the using block still disposes, and so closes, the test
                    // connection.
                    return withoutAttach; // success
                }
            }
            catch { }
        }

        return connectionString;
    }

    /// <summary>
    /// These are case-insensitive substring checks, so a match anywhere in the value counts.
    /// </summary>
    private static bool LooksLikePlainConnectionString(string value)
    {
        if (string.IsNullOrWhiteSpace(value)) return false;

        return value.IndexOf("Data Source", StringComparison.OrdinalIgnoreCase) >= 0 ||
               value.IndexOf("Server", StringComparison.OrdinalIgnoreCase) >= 0 ||
               value.IndexOf("AttachDbFileName", StringComparison.OrdinalIgnoreCase) >= 0 ||
               value.IndexOf("Initial Catalog", StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// Unlike GetSmartConnectionString, this has no fallback, so exceptions from Decrypt reach the
    /// caller.
    /// </summary>
    public static string decryptconstring(string strcon)
    {
        string sdecrypt = EnCryptDecrypt.CryptorEngine.Decrypt(strcon, true);
        return sdecrypt;
    }

    /// <summary>
    /// The new row's id is MAX(Id)+1, read by getmaxid on a separate connection before the insert.
    /// Null text properties are stored as empty strings.
    /// </summary>
    public static void InsertLog()
    {
        int id = getmaxid("Id", "ErrorLog");
        using (SqlConnection sqlCon = new SqlConnection(sDecrpt))
        {
            using (SqlCommand sqlCmd = new SqlCommand("insert into ErrorLog(id,UID,Date,Time,Message,InnerException,StackTrace) values(@id,@uid,@date,@time,@message,@innerException,@stackTrace)", sqlCon))
            {
                sqlCmd.Parameters.AddWithValue("@id", id);
                sqlCmd.Parameters.AddWithValue("@uid", UId);
                sqlCmd.Parameters.AddWithValue("@date", Date ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@time", Time ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@message", ErrMessg ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@innerException", InnerEx ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@stackTrace", StackStr ?? string.Empty);
                sqlCon.Open();
                sqlCmd.ExecuteNonQuery();
                sqlCon.Close();
            }
        }
    }

    /// <summary>
    /// The date comes from the local machine clock, not from the database server.
    /// </summary>
    public string todaysDate()
    {
        string rtDate = System.DateTime.Now.ToString("yyyy-MM-dd");
        return rtDate;
    }
    public string todaysDateTime()
    {
        // "h:mm tt" gives a 12-hour hour without a leading zero, followed by the AM/PM designator.
        string rtDate = System.DateTime.Now.ToString("yyyy-MM-dd h:mm tt");
        return rtDate;
    }
    /// <summary>
    /// The database server parses the input with SQL Server style 103 (day/month/year) and formats
    /// it with style 121 (yyyy-mm-dd hh:mi:ss.mmm), which fits in CHAR(23). Input it cannot parse
    /// raises a SqlException.
    /// </summary>
    public string convertDateTime(string strDate)
    {
        string rtDate;
        using (SqlConnection con = new SqlConnection(sDecrpt))
        {
            using (SqlCommand dateCmd = new SqlCommand("select CONVERT(CHAR(23),CONVERT(DATETIME,@date,103),121)", con))
            {
                dateCmd.Parameters.AddWithValue("@date", strDate ?? string.Empty);
                con.Open();
                rtDate = Convert.ToString(dateCmd.ExecuteScalar());
                con.Close();
            }
        }
        return rtDate;
    }

    ///<summary>
    /// To get the Id having column name and table name
    ///</summary>
    public static int getmaxid(string ColName, string TblName)
    {
        // IsNull turns the NULL maximum of an empty table into 0, so the first id is 1. If the
        // current maximum is 41, this returns 42.
        int Id = 0;
        using (SqlConnection sqlCon = new SqlConnection(sDecrpt))
        {
            using (SqlCommand sqlCmd = new SqlCommand("select IsNull(MAX (" + ColName + "),0)+1 as Id from " + TblName, sqlCon))
            {
                sqlCon.Open();
                SqlDataReader drRd = sqlCmd.ExecuteReader();
                while (drRd.Read())
                {
                    Id = Convert.ToInt32(drRd["Id"]);
                }
                sqlCon.Close();
                return Id;
            }
        }
    }

    ///<summary>
    /// To Get the count returned by the passed query
    ///</summary>
    public int getcount(string str)
    {
        using (SqlConnection con = new SqlConnection(sDecrpt))
        {
            SqlCommand cmd = new SqlCommand(str, con);
            con.Open();
            int count = Convert.ToInt32(cmd.ExecuteScalar());
            con.Close();
            return count;
        }
    }

    ///<summary>
    /// To get single column value from any table
    ///</summary>
    public string getvalue(string str)
    {
        using (SqlConnection con = new SqlConnection(sDecrpt))
        {
            con.Close();
            SqlCommand cmd = new SqlCommand(str, con);
            con.Open();
            string value = Convert.ToString(cmd.ExecuteScalar());
            con.Close();
            return value;
        }
    }

    ///<summary>
    /// To  convert string time to Integer by removing colon
    ///</summary>
    public string RemoveColonTm(string Time)
    {
        string hours;
        string minutes;
        string fTime;
        hours = Time.Substring(0, 2);
        minutes = Time.Substring(3, 2);
        // Trimming lets a space-padded hour work: " 6:30" gives "630".
        fTime = hours.Trim() + minutes.Trim();
        return fTime;
    }

    ///<summary>
    /// To Get Time Upto minuts by conerting it to Integer.Time will like this "600" if time will 6AM
    ///</summary>
    public int GetTime()
    {
        SqlConnection cnn = new SqlConnection(sDecrpt);
        string sqlSelect = string.Empty;
        sqlSelect = "select Replace(Str(Convert(Varchar,DATEPART(HH,Getdate())),2),SPACE(1),'0')+Replace(Str(Convert(Varchar,DATEPART(MI,Getdate())),2),SPACE(1),'0')";
        int time;
        SqlCommand cmd = new SqlCommand(sqlSelect, cnn);
        cnn.Open();
        time = Convert.ToInt32(Convert.ToString(cmd.ExecuteScalar()));
        cnn.Close();
        return time;
    }
}
