/*
 * Sets up the application's SQL Server database on first run and stores an encrypted connection
 * string in the application config file. CreateDbRunScriptCreateConStr drives the process. It
 * picks a fixed drive and database folder, then finds or reuses a server and creates the database
 * if it is missing. When no base tables exist, it runs the schema scripts held in ScriptForm
 * through InsertUpdateDeleteDataToRunScriptFiles, and then calls SetConnectionString. The fields
 * serverName, ConnectionString, RunningFullName and dtTransaction carry state between these steps,
 * so ConnectionString must name a reachable server before getvalue or CreateDatabase are used.
 */
using EnCryptDecrypt;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace HotelAndBar_V1
{
    class ConnectionstrForSqlServer
    {
        /* General Declaration */
        public DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Holds the value that updateConfigFile writes into the config file; SetConnectionString
        /// then passes it to CommonUtility.decryptconstring.
        /// </summary>
        private string EncriptedConString = "";
        /// <summary>
        /// Server part of the connection string, ending with a semicolon when set by
        /// CreateDbRunScriptCreateConStr, because SetConnectionString appends Initial Catalog=
        /// directly after it; for example HOST\SQLEXPRESS; gives Data
        /// Source=HOST\SQLEXPRESS;Initial Catalog=HotelAndBar_V1;...
        /// </summary>
        public string serverName = "";
        /// <summary>
        /// Empty means no server is known yet, which makes CreateDbRunScriptCreateConStr look up an
        /// instance; getvalue and CreateDatabase connect with whatever it holds.
        /// </summary>
        public string ConnectionString = "";
        /// <summary>
        /// Used for the CREATE DATABASE statement, the .mdf and _log.ldf file names, the existence
        /// queries and the USE prefix.
        /// </summary>
        private string DbName = "HotelAndBar_V1";
        /// <summary>
        /// Full paths of the data and log files; when the database folder already exists, a missing
        /// file at either path makes setup run again.
        /// </summary>
        string destinationFileMdf = "";
        string destinationFileLdf = "";
        /// <summary>
        /// GetExecutingDirectoryName sets RunningFullName to the executable's folder, but
        /// CreateDbRunScriptCreateConStr overwrites it with a drive root.
        /// </summary>
        public string RunningDirName, RunningFullName;
        string sql = null;
        /*--------------------------------------------------------------------*/

        public DataTable CreateDtTransation()
        {
            // The column is added only once, so repeated calls keep a single TransactionQuery
            // column holding one script file path per row.
            if (dtTransaction.Columns.Count == 0)
            {
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
            }
            return dtTransaction;
        }

        public string getvalue(string str)
        {
            // Opens a new connection per call and returns the first column of the first row as
            // text; Convert.ToString turns a null or DBNull result into an empty string.
            SqlConnection con = new SqlConnection(ConnectionString);
            con.Close();
            SqlCommand cmd = new SqlCommand(str, con);
            con.Open();
            string value = Convert.ToString(cmd.ExecuteScalar());
            con.Close();
            return value;
        }

        /// <summary>
        /// Runs one statement on its own connection; a SqlException is shown to the user and 0 is
        /// returned, otherwise the result is ExecuteNonQuery's count.
        /// </summary>
        public int CreateDatabase(string sql)
        {
            int i = 0;
            SqlConnection con = new SqlConnection(ConnectionString);
            con.Open();
            SqlCommand myCommand = new SqlCommand(sql, con);
            try
            {
                i = myCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// Runs every script file listed in the first column of dtstr inside one transaction, so a
        /// failure in any batch of any file rolls back all of them; returns 1 after a commit and 0
        /// when the table is empty or any step throws.
        /// </summary>
        public int InsertUpdateDeleteDataToRunScriptFiles(DataTable dtstr, string connstr)
        {
            // Also replaces the ConnectionString field, so later calls on this instance use
            // connstr.
            ConnectionString = connstr;
            int i = 0;
            SqlConnection con = new SqlConnection(ConnectionString);
            con.Open();
            SqlTransaction transaction = con.BeginTransaction();
            try
            {
                if (dtstr.Rows.Count > 0)
                {
                    string storefilename = "";

                    foreach (DataRow dr in dtstr.Rows)
                    {
                        storefilename = dr[0].ToString();
                        string script = File.ReadAllText(storefilename);
                        // SqlCommand does not accept the GO separator, so the script is cut at
                        // each line holding only GO, in any case; for example "CREATE TABLE
                        // A(...)\nGO\nCREATE TABLE B(...)" yields two batches run in order.
                        IEnumerable<string> commandStrings = System.Text.RegularExpressions.Regex.Split(script, @"^\s*GO\s*$",
                        System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        foreach (string commandString in commandStrings)
                        {
                            // Blank pieces, such as the text after a final GO, are skipped because
                            // a command with empty text cannot be executed.
                            if (commandString.Trim() != "")
                            {
                                using (var command = new SqlCommand(commandString, con, transaction))
                                {
                                    command.ExecuteNonQuery();
                                    i = 0;
                                }
                            }
                        }

                    }
                    transaction.Commit();
                    i = 1;
                }
            }
            catch (Exception)
            {
                // Any exception, including a script file that cannot be read, undoes every batch
                // already run in this transaction.
                transaction.Rollback();
                dtTransaction.Clear();
            }
            finally
            {
                con.Close();
                // The shared dtTransaction is emptied after every run, whether or not it was the
                // table passed in.
                dtTransaction.Clear();
            }
            return i;
        }

        /// <summary>
        /// Encrypts con with CryptorEngine, writes it into the third attribute of the first child
        /// of the connectionStrings element in the running application's config file, and saves the
        /// file.
        /// </summary>
        public void updateConfigFile(string con)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (XmlElement nod in doc.DocumentElement)
            {
                if (nod.Name == "connectionStrings")
                {
                    // con is encrypted only inside this branch, so without a connectionStrings
                    // element EncriptedConString ends up holding the plain text.
                    con = CryptorEngine.Encrypt(con, true);
                    nod.FirstChild.Attributes[2].Value = con;
                }
            }
            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            EncriptedConString = con;
        }

        public string GetExecutingDirectoryName()//Get Executable File Directory path
        {
            Uri u = new Uri(Assembly.GetEntryAssembly().GetName().CodeBase);
            RunningDirName = u.ToString();
            FileInfo fi = new FileInfo(u.AbsolutePath);
            RunningFullName = fi.Directory.FullName;
            return RunningDirName;
        }

        public string GetExecutingSoftwareName()//Get Executable File name
        {
            // Unlike GetExecutingDirectoryName, this uses the assembly containing this class
            // rather than the entry assembly.
            string exeFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string exeFileName = Path.GetFileName(exeFile);
            return exeFileName;
        }

        /// <summary>
        /// Builds a SQL authentication connection string for DbName on serverName and stores it
        /// encrypted in the config file. It then makes ConfigurationManager reload that section so
        /// the new value is read, and hands the stored value to CommonUtility.decryptconstring; any
        /// error is only shown in a message box.
        /// </summary>
        private void SetConnectionString()
        {
            try
            {
                /*Storing Connection String in Stringbuilder object*/
                StringBuilder sbb = new StringBuilder("Data Source=");
                sbb.Append(serverName);
                sbb.Append("Initial Catalog=");
                sbb.Append(DbName);
                sbb.Append(";Persist Security Info=True;");
                sbb.Append("User ID=sa;");
                sbb.Append("Password=<password>");

                string conn = sbb.ToString();

                updateConfigFile(conn);
                ConfigurationManager.RefreshSection("connectionStrings");
                // Must follow updateConfigFile, which is what sets EncriptedConString.
                CommonUtility.decryptconstring(EncriptedConString);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the whole first-run setup; whether the database folder exists, and whether the .mdf
        /// and .ldf files are present, decide between a full setup and only storing the connection
        /// string.
        /// </summary>
        public void CreateDbRunScriptCreateConStr()
        {
            DataTable dtFixedDrive = new DataTable();
            dtFixedDrive.Columns.Add("DriveName", typeof(string));
            dtFixedDrive.Columns.Add("DriveFormat", typeof(string));
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.IsReady == true)
                {
                    if (drive.DriveType == DriveType.Fixed)
                    {
                        dtFixedDrive.Rows.Add(drive.Name, drive.DriveFormat);
                    }
                }
            }
            // Expects at least one ready fixed drive; with two or more it takes the second one
            // listed, so C:\ and D:\ give D:\, otherwise the first.
            if (dtFixedDrive.Rows.Count > 1)
            {
                RunningFullName = dtFixedDrive.Rows[1]["DriveName"].ToString();
            }
            else
            {
                RunningFullName = dtFixedDrive.Rows[0]["DriveName"].ToString();
            }
            // strPath is the chosen drive root followed by a fixed folder name and \DB, and the
            // data and log files are placed directly inside it.
            string strPath = RunningFullName;
            strPath += "renroDor";
            strPath += "\\DB";
            string scrptfileName = "";
            string schemaFileName = "";
            string filenameMdf = "\\" + DbName + ".mdf";
            string filenameLdf = "\\" + DbName + "_log.ldf";
            // Prepended to the schema script so its batches run in the new database; the GO line
            // makes USE a batch of its own after splitting.
            string dbset = "USE " + DbName + " \nGO";
            destinationFileMdf = strPath + filenameMdf;
            destinationFileLdf = strPath + filenameLdf;
            // With no known connection string, the first instance returned by
            // SqlDataSourceEnumerator is used with Windows authentication and an empty catalog, so
            // the connection opens in the login's default database.
            if (ConnectionString == string.Empty)
            {
                DataTable dtser = new DataTable();
                dtser.Columns.Add("InstanceName", typeof(string));
                DataTable dt = SqlDataSourceEnumerator.Instance.GetDataSources();
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No SQL Server instance found.");
                    return;
                }

                string backslash = "\\";
                string semicolon = ";";

                // A SQLEXPRESS instance is addressed as server\instance; any other first result
                // uses the server name alone.
                if (Convert.ToString(dt.Rows[0]["InstanceName"]).Contains("SQLEXPRESS"))
                {
                    serverName = Convert.ToString(dt.Rows[0]["ServerName"]) + backslash
                            + Convert.ToString(dt.Rows[0]["InstanceName"]) + semicolon;
                }
                else
                {
                    serverName = dt.Rows[0]["ServerName"].ToString() + semicolon;
                }
                ConnectionString = "Integrated Security=SSPI;Initial Catalog=;Data Source=" + serverName;
            }
            else if (serverName == "")
            {
                // An existing connection string supplies the server through its Data Source, with
                // the trailing semicolon that SetConnectionString relies on added.
                serverName = new SqlConnectionStringBuilder(ConnectionString).DataSource + ";";
            }
            // The form is created here only to read the script texts held in its two rich text
            // boxes.
            ScriptForm frmscrpt = new ScriptForm();
            DirectoryInfo di = new DirectoryInfo(strPath);

            // Makes sure dtTransaction has its path column before rows are added below.
            CreateDtTransation();
            if (!di.Exists)
            {

                // A missing folder is treated as a fresh install. It is created and given
                // read-and-execute rights for the Everyone group, first for the folder and its
                // direct children (NoPropagateInherit stops it going deeper), then as a rule
                // inherited by files.
                di.Create();
                DirectorySecurity sec = di.GetAccessControl();
                // Using this instead of the "Everyone" string means we work on non-English systems.
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                sec.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.ReadAndExecute, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                di.SetAccessControl(sec);
                sec.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.ReadAndExecute, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                di.SetAccessControl(sec);

                // Checks sys.databases first, so CREATE DATABASE runs only when no database named
                // DbName exists; the statement also carries its own IF NOT EXISTS.
                string strsql = "  SELECT count( NAME) FROM sys.databaseS WHERE name=N'" + DbName + "'";
                int dbCount = Convert.ToInt32(getvalue(strsql));

                if (dbCount <= 0)
                {
                    // Places the data and log files in strPath, with the data file growing by 10%
                    // and the log by 1 MB at a time.
                    string DBSt = "IF NOT EXISTS (SELECT NAME FROM sys.databaseS WHERE name=N'" + DbName + "') " +
                            "BEGIN  CREATE DATABASE " + DbName + " ON PRIMARY" +
                    "(Name=" + DbName + "_data, filename = '" + strPath + filenameMdf + "', filegrowth=10%)" +
                    "log on(name=" + DbName + "_log, filename='" + strPath + filenameLdf + "',filegrowth=1) END;";
                    CreateDatabase(DBSt);
                }
                // USE in the same batch makes the table count look at DbName rather than the
                // connection's default database.
                string sqltbl = "USE " + DbName + " SELECT count( table_name)  FROM information_schema.tables WHERE table_type = 'base table'";
                int isAffected = 0;
               
                int tableCount = Convert.ToInt32(getvalue(sqltbl));
                // Scripts are written and run only when DbName has no base tables, so a populated
                // database is left untouched and counts as success.
                if (tableCount <= 0)
                {
                    frmscrpt.richTextBox1.Text = frmscrpt.richTextBox1.Text;
                    scrptfileName = strPath + "\\ChangePasswordAndCreateDB.sql";
                    // The first box's text goes into ChangePasswordAndCreateDB.sql and the second,
                    // after the USE header, into Script.sql; the rows are added in that order, so
                    // the first file runs first in the shared transaction.
                    TextWriter tw = new StreamWriter(scrptfileName);
                    tw.Write(frmscrpt.richTextBox1.Text);
                    tw.Close();

                    schemaFileName = strPath + "\\Script.sql";
                    TextWriter schemaWriter = new StreamWriter(schemaFileName);
                    schemaWriter.Write(dbset + frmscrpt.richTextBox2.Text);
                    schemaWriter.Close();

                    dtTransaction.Clear();
                    dtTransaction.Rows.Add(scrptfileName);
                    dtTransaction.Rows.Add(schemaFileName);

                    isAffected = InsertUpdateDeleteDataToRunScriptFiles(dtTransaction, ConnectionString);
                    // Both temporary script files are deleted once the run returns, whatever its
                    // result.
                    File.Delete(schemaFileName);
                    File.Delete(scrptfileName);
                }
                else
                {
                    isAffected = 1;
                }
                // The connection string is stored only after the scripts succeeded or the tables
                // already existed; otherwise the user is told that table creation failed.
                if (isAffected > 0)
                {
                    SetConnectionString();
                }
                else
                {
                    MessageBox.Show("Something went wrong with table creation.");
                }
                frmscrpt.richTextBox1.Text = "";
                frmscrpt.richTextBox2.Text = "";

                /*SET CONNECTION STRING TO CONFIG FILE*/
                SetConnectionString();
            }
            else
            {
                // With the folder present, the database and script steps are repeated only when
                // the data or log file is missing; when both exist, only the connection string is
                // stored.
                if (!File.Exists(destinationFileMdf) || !File.Exists(destinationFileLdf))
                {
                    string strsql = "  SELECT COUNT( NAME) FROM sys.databaseS WHERE name=N'" + DbName + "'";
                    int dbCount = Convert.ToInt32(getvalue(strsql));

                    // A database that already exists is not created again, but its tables are
                    // still checked and the connection string is still stored.
                    if (dbCount <= 0)
                    {
                        string DBSt = "IF NOT EXISTS (SELECT NAME FROM sys.databaseS WHERE name=N'" + DbName + "') " +
                            "BEGIN  CREATE DATABASE " + DbName + " ON PRIMARY" +
                    "(Name=" + DbName + "_data, filename = '" + strPath + filenameMdf + "', filegrowth=10%)" +
                    "log on(name=" + DbName + "_log, filename='" + strPath + filenameLdf + "',filegrowth=1) END;";
                        CreateDatabase(DBSt);
                    }
                    // Same table check and script run as in the fresh-install branch, without
                    // creating or securing the folder.
                    string tbl = "USE " + DbName + " SELECT count( table_name) FROM information_schema.tables WHERE table_type = 'base table'";
                    int isAffected = 0;
                      
                    int tableCount = Convert.ToInt32(getvalue(tbl));
                    if (tableCount <= 0)
                    {
                        frmscrpt.richTextBox1.Text = frmscrpt.richTextBox1.Text;
                        scrptfileName = strPath + "\\ChangePasswordAndCreateDB.sql";
                        TextWriter tw = new StreamWriter(scrptfileName);
                        tw.Write(frmscrpt.richTextBox1.Text);
                        tw.Close();

                        schemaFileName = strPath + "\\Script.sql";
                        TextWriter schemaWriter = new StreamWriter(schemaFileName);
                        schemaWriter.Write(dbset + frmscrpt.richTextBox2.Text);
                        schemaWriter.Close();

                        dtTransaction.Clear();
                        dtTransaction.Rows.Add(scrptfileName);
                        dtTransaction.Rows.Add(schemaFileName);

                        isAffected = InsertUpdateDeleteDataToRunScriptFiles(dtTransaction, ConnectionString);
                        File.Delete(schemaFileName);
                        File.Delete(scrptfileName);
                    }
                    else
                    {
                        isAffected = 1;
                    }
                    if (isAffected > 0)
                    {
                        SetConnectionString();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong with table creation.");
                    }
                    frmscrpt.richTextBox1.Text = "";
                    frmscrpt.richTextBox2.Text = "";
                }
                else
                {
                    /*SET CONNECTION STRING TO CONFIG FILE*/
                    SetConnectionString();
                }
            }
        }
    }
}
