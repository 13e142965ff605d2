// Stand-in for Stimulsoft Reports.Net's report dictionary (NuGet does not serve the library).
// Written from 001's callers: it keeps the databases, variables and data the code puts in, so
// they can be read back; Synchronize makes one data source for each table of the registered data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        readonly List<DataSet> registeredData = new List<DataSet>();

        public StiDatabaseCollection Databases { get; } = new StiDatabaseCollection();
        public StiVariablesCollection Variables { get; } = new StiVariablesCollection();
        public StiDataSourcesCollection DataSources { get; } = new StiDataSourcesCollection();

        internal void Register(DataSet dataSet)
        {
            registeredData.Add(dataSet);
        }

        /// <summary>
        /// Adds only a named data source for each table that is not yet present, with no columns.
        /// Stimulsoft's Synchronize also builds each source's columns from the registered data.
        /// </summary>
        public void Synchronize()
        {
            foreach (DataSet dataSet in registeredData)
                foreach (DataTable table in dataSet.Tables)
                    if (!DataSources.Contains(table.TableName))
                        DataSources.Add(new StiDataSource { Name = table.TableName });
        }
    }

    public class StiDatabase
    {
        public string Name { get; set; }
    }

    public class StiSqlDatabase : StiDatabase
    {
        public string ConnectionString { get; set; }

        public StiSqlDatabase(string name, string connectionString)
        {
            Name = name;
            ConnectionString = connectionString;
        }
    }

    public class StiDataSource
    {
        public string Name { get; set; }
    }

    public class StiSqlSource : StiDataSource
    {
        public string SqlCommand { get; set; }
    }

    public class StiVariable
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string Value { get; set; }
        public Type Type { get; set; }
    }

    public class StiDatabaseCollection : CollectionBase
    {
        public void Add(StiDatabase database)
        {
            List.Add(database);
        }
    }

    public class StiVariablesCollection : CollectionBase
    {
        public StiVariable this[int index] => (StiVariable)List[index];

        public void Add(StiVariable variable)
        {
            List.Add(variable);
        }
    }

    public class StiDataSourcesCollection : CollectionBase
    {
        public StiDataSource this[int index] => (StiDataSource)List[index];

        internal void Add(StiDataSource dataSource)
        {
            List.Add(dataSource);
        }

        internal bool Contains(string name)
        {
            foreach (StiDataSource dataSource in List)
                if (dataSource.Name == name)
                    return true;
            return false;
        }
    }
}

namespace Stimulsoft.Report.Components
{
    public class StiExpression
    {
        public string Value { get; set; }
    }
}
