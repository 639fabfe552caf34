// Stand-in for SQL Server, which does not run here: a connection that hands LINQ to SQL's commands on to
// PostgreSQL through Npgsql and turns the T-SQL it writes for these jobs into PostgreSQL.
namespace Stubs {
	using System.Data;
	using System.Data.Common;
	using System.Text.RegularExpressions;
	using Npgsql;

	public class SqlServerOnPostgres : DbConnection {
		private NpgsqlConnection inner;

		public SqlServerOnPostgres(string connection) {
			this.inner = new NpgsqlConnection(connection);
		}

		public override string ConnectionString { get { return this.inner.ConnectionString; } set { this.inner.ConnectionString = value; } }
		public override string Database { get { return this.inner.Database; } }
		public override string DataSource { get { return this.inner.DataSource; } }
		public override string ServerVersion { get { return this.inner.ServerVersion; } }
		public override ConnectionState State { get { return this.inner.State; } }
		public override void ChangeDatabase(string database) { this.inner.ChangeDatabase(database); }
		public override void Open() { this.inner.Open(); }
		public override void Close() { this.inner.Close(); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel level) {
			return new Transaction(this, this.inner.BeginTransaction(level));
		}

		protected override DbCommand CreateDbCommand() {
			return new Command(this, this.inner.CreateCommand());
		}

		private class Transaction : DbTransaction {
			private DbConnection connection;
			internal NpgsqlTransaction inner;

			public Transaction(DbConnection connection, NpgsqlTransaction inner) {
				this.connection = connection;
				this.inner = inner;
			}

			protected override DbConnection DbConnection { get { return this.connection; } }
			public override IsolationLevel IsolationLevel { get { return this.inner.IsolationLevel; } }
			public override void Commit() { this.inner.Commit(); }
			public override void Rollback() { this.inner.Rollback(); }
		}

		private class Command : DbCommand {
			private DbConnection connection;
			private NpgsqlCommand inner;
			private DbTransaction transaction;

			public Command(DbConnection connection, NpgsqlCommand inner) {
				this.connection = connection;
				this.inner = inner;
			}

			// [name] quoting becomes "name"; the identity read after an insert becomes lastval().
			public override string CommandText {
				// The getter returns the rewritten text rather than the string assigned, unlike
				// SqlCommand, whose CommandText gives back exactly what was set.
				get { return this.inner.CommandText; }
				set { this.inner.CommandText = Regex.Replace(value, @"\[(\w+)\]", "\"$1\"").Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", ";SELECT CAST(lastval() AS int)"); }
			}
			public override int CommandTimeout { get { return this.inner.CommandTimeout; } set { this.inner.CommandTimeout = value; } }
			public override CommandType CommandType { get { return this.inner.CommandType; } set { this.inner.CommandType = value; } }
			public override bool DesignTimeVisible { get; set; }
			public override UpdateRowSource UpdatedRowSource { get; set; }
			/// <summary>
			/// Setting the connection here only replaces the wrapper's reference, and the inner
			/// Npgsql command keeps running on its own connection, whereas SqlCommand executes on
			/// whichever connection is assigned.
			/// </summary>
			protected override DbConnection DbConnection { get { return this.connection; } set { this.connection = value; } }
			protected override DbParameterCollection DbParameterCollection { get { return this.inner.Parameters; } }

			protected override DbTransaction DbTransaction {
				get { return this.transaction; }
				set {
					this.transaction = value;
					this.inner.Transaction = value == null ? null : ((Transaction)value).inner;
				}
			}

			public override void Cancel() { this.inner.Cancel(); }
			public override void Prepare() { this.inner.Prepare(); }
			public override int ExecuteNonQuery() { return this.inner.ExecuteNonQuery(); }
			public override object ExecuteScalar() { return this.inner.ExecuteScalar(); }
			protected override DbParameter CreateDbParameter() { return this.inner.CreateParameter(); }
			protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return this.inner.ExecuteReader(behavior); }
		}
	}
}
