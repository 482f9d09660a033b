/*
 * Stand-in for the Jet OLE DB engine, which is not to be had here (Mono's OleDb has no Jet). It is
 * an ADO.NET provider that takes a Jet connection string as it is and opens its Data Source as an
 * SQLite file through Mono.Data.Sqlite. A database file that does not exist yet is created with
 * the statements of the .sql file of the same name beside it (gpslog.sql for gpslog.mdb).
 * Registered under the invariant name JetStandIn in the program's .config.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JetStandIn
{
    public sealed class JetStandInFactory : DbProviderFactory
    {
        public static readonly JetStandInFactory Instance = new JetStandInFactory();

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new SqliteCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    public sealed class JetConnection : DbConnection
    {
        private SqliteConnection m_conn = new SqliteConnection();
        private string m_connstr = "";
        private string m_file = "";

        /// <summary>
        /// Keeps the Jet string and takes its Data Source; backslashes become the system's
        /// separator.
        /// </summary>
        public override string ConnectionString
        {
            get { return m_connstr; }
            set
            {
                m_connstr = value;
                DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = value };
                m_file = b.ContainsKey("Data Source") ? ((string)b["Data Source"]).Replace('\\', Path.DirectorySeparatorChar) : "";
                m_conn.ConnectionString = "Data Source=" + m_file;
            }
        }

        public override void Open()
        {
            bool created = !File.Exists(m_file);
            string schema = Path.ChangeExtension(m_file, ".sql");
            if (created && !File.Exists(schema))
                throw new FileNotFoundException("No database and no schema to create it from", m_file);
            m_conn.Open();
            if (created)
                using (SqliteCommand cmd = m_conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(schema);
                    cmd.ExecuteNonQuery();
                }
        }

        public override string Database { get { return m_conn.Database; } }
        public override string DataSource { get { return m_file; } }
        public override string ServerVersion { get { return m_conn.ServerVersion; } }
        public override ConnectionState State { get { return m_conn.State; } }
        public override void Close() { m_conn.Close(); }
        public override void ChangeDatabase(string databaseName) { m_conn.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return m_conn.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return m_conn.CreateCommand(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_conn.Dispose();
            base.Dispose(disposing);
        }
    }
}
