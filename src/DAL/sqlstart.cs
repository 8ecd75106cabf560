/*
 * Starts each stopped Windows service whose name matches a SQL Server instance found by data
 * source enumeration, and can raise an error when a start fails. It enumerates the data sources
 * first. It then walks all services on the machine and compares each stopped one against every
 * enumerated instance name.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Sql;
using System.ServiceProcess;

namespace DAL
{
    class sqlstart
    {
        public void StartAllSQLServices(bool showErrorMessage)
        {
            DataTable dtInstanceNames = new DataTable();
            dtInstanceNames.Columns.Add("InstanceName", typeof(string));
            //  get all sql instance names on this machine
            DataTable dtSources = SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow row in dtSources.Rows)
            {
                dtInstanceNames.Rows.Add(row["InstanceName"]);
            }

            //  get all services               
            ServiceController[] scServices = ServiceController.GetServices();
            foreach (ServiceController scTemp in scServices)
            {
                if (scTemp.Status == ServiceControllerStatus.Stopped)
                {
                    //  is this sql service?
                    foreach (DataRow row in dtSources.Rows)
                    {
                        // Service names are built as the MSSQL$ prefix plus the instance name, so
                        // an instance SQLEXPRESS matches the service MSSQL$SQLEXPRESS.
                        string instancename = "MSSQL$" + row["InstanceName"]?.ToString();
                        if (scTemp.ServiceName == instancename)
                        {
                            try
                            {
                                scTemp.Start();
                            }
                            catch (Exception exp)
                            {
                                // When showErrorMessage is false, a failed start is silently
                                // ignored. When it is true, the throw ends the whole method, so
                                // services later in the list are not tried.
                                if (showErrorMessage == true)
                                {
                                    throw new Exception("Error in Class ServiceSwitch.StartAllSQLServices: " + exp.Message);
                                }
                            }
                        }
                    }                    
                }
            }
        }
    }
}
