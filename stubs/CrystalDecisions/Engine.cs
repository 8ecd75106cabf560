// Stand-in for the Crystal Reports runtime (a plain renderer): ReportDocument and its object model, without .rpt files.
// Load(path) records the path; text objects, formula fields, tables and subreports are made on first access by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        internal readonly List<DataTable> DataTables = new List<DataTable>();
        internal string Name;
        private Database database;
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;
        private Subreports subreports;

        internal string FileName;

        public Database Database { get { return database ?? (database = new Database()); } }
        public ReportDefinition ReportDefinition { get { return reportDefinition ?? (reportDefinition = new ReportDefinition()); } }
        public DataDefinition DataDefinition { get { return dataDefinition ?? (dataDefinition = new DataDefinition()); } }
        public Subreports Subreports { get { return subreports ?? (subreports = new Subreports()); } }

        /// <summary>
        /// This stub only records the path and takes the report name from the file name without
        /// reading a file, unlike Crystal Reports, where Load opens the .rpt file and throws if it
        /// cannot.
        /// </summary>
        public void Load(string filename)
        {
            FileName = filename;
            Name = System.IO.Path.GetFileNameWithoutExtension(filename);
        }

        public void SetDataSource(DataSet dataSet) { SetTables(DataTables, dataSet); }
        public void SetDataSource(DataTable dataTable) { SetTables(DataTables, dataTable); }

        /// <summary>
        /// Does nothing in this stub, whereas Crystal Reports refreshes the report's data.
        /// </summary>
        public void Refresh() { }

        internal static void SetTables(List<DataTable> target, DataSet dataSet)
        {
            target.Clear();
            foreach (DataTable t in dataSet.Tables) target.Add(t);
        }

        internal static void SetTables(List<DataTable> target, DataTable dataTable)
        {
            target.Clear();
            target.Add(dataTable);
        }
    }

    public class ReportClass : ReportDocument { }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Tables : IEnumerable
    {
        internal readonly List<Table> List = new List<Table>();

        public Table this[int index]
        {
            get
            {
                while (List.Count <= index) List.Add(new Table());
                return List[index];
            }
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class Table
    {
        internal readonly List<DataTable> DataTables = new List<DataTable>();

        public void SetDataSource(DataSet dataSet) { ReportDocument.SetTables(DataTables, dataSet); }
        public void SetDataSource(DataTable dataTable) { ReportDocument.SetTables(DataTables, dataTable); }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();

        // Every object of every section.
        public ReportObjects ReportObjects
        {
            get
            {
                var all = new ReportObjects();
                foreach (Section s in Sections.List) all.List.AddRange(s.ReportObjects.List);
                return all;
            }
        }
    }

    public class Sections : IEnumerable
    {
        internal readonly List<Section> List = new List<Section>();

        public Section this[string name]
        {
            get
            {
                Section s = List.Find(x => x.Name == name);
                if (s == null) { s = new Section { Name = name }; List.Add(s); }
                return s;
            }
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class Section
    {
        public string Name { get; internal set; }
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportObjects : IEnumerable
    {
        internal readonly List<ReportObject> List = new List<ReportObject>();

        // An object not seen before is a text object: the program reaches text objects by name.
        public ReportObject this[string name]
        {
            get
            {
                ReportObject o = List.Find(x => x.Name == name);
                if (o == null) { o = new TextObject { Name = name }; List.Add(o); }
                return o;
            }
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public abstract class ReportObject
    {
        public string Name { get; internal set; }
        public abstract ReportObjectKind Kind { get; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; } = "";
        public override ReportObjectKind Kind { get { return ReportObjectKind.TextObject; } }
    }

    public class SubreportObject : ReportObject
    {
        public string SubreportName { get; internal set; }
        public override ReportObjectKind Kind { get { return ReportObjectKind.SubreportObject; } }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class FormulaFieldDefinitions : IEnumerable
    {
        internal readonly List<FormulaFieldDefinition> List = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition f = List.Find(x => x.Name == name);
                if (f == null) { f = new FormulaFieldDefinition { Name = name }; List.Add(f); }
                return f;
            }
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; internal set; }
        public string Text { get; set; } = "";
    }

    public class Subreports : IEnumerable
    {
        internal readonly List<ReportDocument> List = new List<ReportDocument>();

        public ReportDocument this[string name]
        {
            get
            {
                ReportDocument r = List.Find(x => x.Name == name);
                if (r == null) { r = new ReportDocument { Name = name }; List.Add(r); }
                return r;
            }
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }
}
