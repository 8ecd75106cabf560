/*
 * Sets up a per-machine copy of the application's LocalDB database and records how to reach it.
 * CreateDbRunScriptCreateConStr picks a fixed drive, copies the .mdf and .ldf shipped beside the
 * executable into a myWebz\DB folder on it, and builds a LocalDB connection string.
 * updateConfigFile writes that string, encrypted, into the app's config file along with an
 * encrypted Key0 app setting. InsertUpdateDeleteDataToRunScriptFiles runs SQL script files, named
 * one per DataTable row, inside a single transaction. The drive choice and NewDestinationfileName
 * are fields that must be set before updateConfigFile reads them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using EnCryptDecrypt;
namespace HotelAndBar_V1
{
    /// <summary>
    /// Holds connection and path state shared between the database-copy step, the config update and
    /// the script runner.
    /// </summary>
    class ConnectionstrForLocalDB
    {   
        public DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Set by updateConfigFile to the encrypted connection string, then passed to
        /// CommonUtility.decryptconstring.
        /// </summary>
        string EncriptedConString = "";
        public string serverName = "";
        public string ConnectionString = "";
        string BackSlash = @"\";
        string sql = null;
        string DbName = "HotelAndBar_V1";
        string destinationFileMdf = "";
        string destinationFileLdf = "";
        /// <summary>
        /// Written to the Key0 app setting in encrypted form; it stays "No" unless the
        /// existing-folder branch sets it to the .mdf path first.
        /// </summary>
        string NewDestinationfileName = "No";
        public string RunningDirName; //exe runningfilepath got
        public string RunningFullName;        
        public DataTable CreateDtTransation()
        {
            // Adds the single TransactionQuery column only on the first call, so repeated calls
            // return the same table unchanged.
            if (dtTransaction.Columns.Count == 0)
            {
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
            }
            return dtTransaction;
        }
        public void CreateDatabase(string sql)
        {
            // Runs one non-query batch against the current ConnectionString. SQL errors are shown
            // in a message box instead of being rethrown, and the connection is closed either way.
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            SqlCommand command = new SqlCommand(sql, conn);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                conn.Close();
            }
        }
        public int InsertUpdateDeleteDataToRunScriptFiles(DataTable dtstr, String connstr)
        {
            // Replaces the shared ConnectionString, so later CreateDatabase calls use this
            // connection too.
            ConnectionString = connstr;
            int iRowAffeted = 0;
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            SqlTransaction transaction;
            transaction = conn.BeginTransaction();
            try
            {
                // Returns 1 only when the table has rows and every batch of every script commits.
                // It returns 0 for an empty table or after any exception, which is swallowed once
                // the transaction is rolled back.
                if (dtstr.Rows.Count > 0)
                {
                    string FilePath = "";
                    foreach (DataRow dr in dtstr.Rows)
                    {
                        // Column 0 of each row is read as a script file path, not as SQL text.
                        FilePath = dr[0].ToString();
                        string script = File.ReadAllText(FilePath);
                        // Splits on lines holding only GO (any case, surrounding whitespace
                        // allowed), because GO is a batch separator, not T-SQL. For example,
                        // "CREATE TABLE A(...)\nGO\nINSERT ..." becomes two commands.
                        var strings = Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                        foreach (var stringchild in strings)
                        {
                            // Skips the empty pieces left before the first GO, after the last one,
                            // or between two adjacent GO lines.
                            if (stringchild.Trim() != "")
                            {
                                using (var command = new SqlCommand(stringchild, conn, transaction))
                                {
                                    command.ExecuteNonQuery();
                                    iRowAffeted = 0;
                                }
                            }
                        }
                    }
                    transaction.Commit();
                    iRowAffeted = 1;
                }

            }
            catch (Exception)
            {
                transaction.Rollback();
                dtTransaction.Clear();
            }
            finally
            {
                conn.Close();
                // Clears the instance's dtTransaction on every path, whether or not it is the
                // table passed in.
                dtTransaction.Clear();
            }

            return iRowAffeted;

        }
        public void updateConfigFile(string con)
        {
            XmlDocument doc = new System.Xml.XmlDocument();
            // Edits the running application's own config file as XML, walking only the top-level
            // elements under configuration.
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (XmlElement elem in doc.DocumentElement)
            {
                if (elem.Name == "connectionStrings")
                {
                    con = CryptorEngine.Encrypt(con, true);
                    // Stores the encrypted string in the third attribute of the first entry under
                    // connectionStrings, so that entry's attribute order matters.
                    elem.FirstChild.Attributes[2].Value = con;
                    EncriptedConString = con;
                }
                if (elem.Name == "appSettings")
                {
                    String key = "No";
                    // Collapses to "Key0" when an add element with key Key0 exists, otherwise
                    // "No".
                    key = elem.SelectSingleNode("add[@key='Key0']") == null ? "No" : "Key0";
                    if (key == null || key == "" || key == "No")
                    {
                        XmlElement newAppsetting = doc.CreateElement("add");
                        newAppsetting.SetAttribute("key", "Key0");
                        newAppsetting.SetAttribute("value", "");
                        // A newly added Key0 entry becomes the last child, which the LastChild
                        // check below then finds and fills.
                        doc.SelectSingleNode("//configuration/appSettings").AppendChild(newAppsetting);
                        doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                        ConfigurationManager.RefreshSection("configuration/appSettings");
                    }
                    var EncrtedValueKey0 = CryptorEngine.Encrypt(NewDestinationfileName, true);
                    // Key0 is only updated when it is the first or last entry in appSettings.
                    if (elem.FirstChild.Attributes[0].Value == "Key0")
                    {
                        elem.FirstChild.Attributes[1].Value = EncrtedValueKey0;
                    }
                    else if (elem.LastChild.Attributes[0].Value == "Key0")
                    {
                        elem.LastChild.Attributes[1].Value = EncrtedValueKey0;
                    }
                }
            }
            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Holds the encrypted text only if a connectionStrings element was found; otherwise it
            // is the plain argument.
            EncriptedConString = con;
        }
        public string GetExecutingDirectoryName()   //get runningfilepath
        {
            // CodeBase is a URI for the entry executable. RunningDirName keeps that whole URI,
            // including the file name, while RunningFullName becomes its directory.
            Uri Location = new Uri(Assembly.GetEntryAssembly().GetName().CodeBase);
            RunningDirName = Location.ToString();
            FileInfo fileInfo = new FileInfo(Location.AbsolutePath);
            RunningFullName = fileInfo.Directory.FullName;
            return RunningDirName;
        }
        public string GetExecutingSoftwareName()
        {
            // Uses the executing assembly rather than the entry assembly and returns the file name
            // only, for example "HotelAndBar_V1.exe".
            String exepath = Assembly.GetExecutingAssembly().Location;
            String exename = System.IO.Path.GetFileName(exepath);
            return exename;
        }
        public void CreateDbRunScriptCreateConStr()
        {
            DataTable driveDatatable = new DataTable();
            driveDatatable.Columns.Add("DriveName", typeof(string));
            driveDatatable.Columns.Add("DriveFormat", typeof(string));
            DriveInfo[] allDrives = DriveInfo.GetDrives(); // Get all Drives on PC
            foreach (var drive in allDrives) // Check seperately each drives
            {
                if (drive.IsReady == true)
                {
                    if (drive.DriveType == DriveType.Fixed)
                    {
                        driveDatatable.Rows.Add(
                            drive.Name,
                            drive.DriveFormat);
                    }
                }
            }
            // Uses the second ready fixed drive when there is more than one, else the first. With
            // no ready fixed drive, Rows[0] throws.
            if (driveDatatable.Rows.Count > 1)
            {
                RunningFullName = driveDatatable.Rows[1]["DriveName"].ToString();
            }
            else
                RunningFullName = driveDatatable.Rows[0]["DriveName"].ToString();
            // Captured before GetExecutingDirectoryName runs below, because that call overwrites
            // RunningFullName with the executable's folder.
            string fileFullPath = RunningFullName;
            fileFullPath = fileFullPath + "myWebz";
            string destinationFolderDB = fileFullPath;
            destinationFolderDB = destinationFolderDB + "\\DB";               //combine path for DB Directry
            string destinationDB_Mdf = @"\" + DbName + ".mdf";
            string destinationDB_Ldf = @"\" + DbName + "_log.ldf";
            String runningFullPath = GetExecutingDirectoryName();
            String Software = GetExecutingSoftwareName();
            int pos = runningFullPath.LastIndexOf("/");
            runningFullPath = runningFullPath.Remove(pos);
            runningFullPath = runningFullPath.Replace("file:///", "");
            runningFullPath = runningFullPath.Replace(@"/", @"\");
            var sourcefileFullName = runningFullPath + destinationDB_Mdf;
            var sourcefilelogldf = runningFullPath + destinationDB_Ldf;
            destinationFileMdf = destinationFolderDB + destinationDB_Mdf;  // exact path of the file
            destinationFileLdf = destinationFolderDB + destinationDB_Ldf;
            DirectoryInfo dirDbFolder = new DirectoryInfo(destinationFolderDB);            
            // First-run path: the DB folder is created, the files are copied and the config is
            // always rewritten. Key0 then stores an encrypted "No".
            if (!dirDbFolder.Exists)
            {
                dirDbFolder.Create();
                System.Security.AccessControl.DirectorySecurity sec = dirDbFolder.GetAccessControl();
                // Using this instead of the "Everyone" string means we work on non-English systems.  
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                // Grants the world SID read and execute, inherited by the folder's direct child
                // folders and files only, because of NoPropagateInherit.
                sec.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.ReadAndExecute, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dirDbFolder.SetAccessControl(sec);
                File.Copy(sourcefileFullName, destinationFileMdf, true);
                File.Copy(sourcefilelogldf, destinationFileLdf, true);
                // Adds a second rule for files only and applies the security again after the
                // copies.
                sec.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.ReadAndExecute, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                dirDbFolder.SetAccessControl(sec);
                // Targets the LocalDB v11.0 instance, attaches the copied .mdf with Windows
                // authentication, and uses a 30-second connect timeout.
                ConnectionString = @"Data Source=(LocalDB)" + BackSlash + "v11.0" + ";AttachDbFileName=" + destinationFileMdf + ";Initial Catalog=" + DbName + ".mdf" + ";" + @"Integrated Security=True;Connect Timeout=30;Encrypt=False;TrustServerCertificate=True;";
                updateConfigFile(ConnectionString);
                // Reloads the section so ConfigurationManager sees the value just saved to disk.
                ConfigurationManager.RefreshSection("connectionStrings");
                CommonUtility.decryptconstring(EncriptedConString);
            }
            else
            {
                // On later runs, each file is copied only if absent, so an existing database is
                // never overwritten.
                if (!File.Exists(destinationFileLdf))                // Check whether the log file exists or not
                    File.Copy(sourcefilelogldf, destinationFileLdf, true);
                if (!File.Exists(destinationFileMdf))         //Check whether modified db file exists or not
                    File.Copy(sourcefileFullName, destinationFileMdf, true);   //add odified Db to Db folder
                NewDestinationfileName = destinationFileMdf;
                // Rebuilds and saves the connection string only when the stored "con" entry is
                // empty; otherwise the existing value is left as is.
                if (ConfigurationManager.ConnectionStrings["con"].ConnectionString == string.Empty)
                {
                    ConnectionString = @"Data Source=(LocalDB)" + BackSlash + "v11.0" + ";AttachDbFileName=" + destinationFileMdf + ";Initial Catalog=" + DbName + ".mdf" + ";" + @"Integrated Security=True;Connect Timeout=30;Encrypt=False;TrustServerCertificate=True;";
                    updateConfigFile(ConnectionString);
                    ConfigurationManager.RefreshSection("connectionStrings");
                    CommonUtility.decryptconstring(EncriptedConString);
                }
            }
        }
    }
}
