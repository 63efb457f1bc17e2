// Stand-in for Oracle's client (System.Data.OracleClient) over SQLite: only the members the
// program calls. The SQL goes to the stand-in server (OracleStandIn.cs), one SQLite file per
// data source, through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OracleClient
{
	#region OracleType
	/// <summary>
	/// Oracle's types, as the program names them.
	/// </summary>
	public enum OracleType
	{
		BFile, Blob, Byte, Char, Clob, Cursor, DateTime, Double, Float, Int16, Int32,
		IntervalDayToSecond, IntervalYearToMonth, LongRaw, LongVarChar, NChar, NClob,
		Number, NVarChar, SByte, Timestamp, VarChar
	}
	#endregion

	#region OracleConnection
	/// <summary>
	/// A connection to the stand-in server: "DATA SOURCE=...;USER ID=...;PASSWORD=...". The
	/// data source names a SQLite file (see OracleStandIn.TrovaFile); user and password are
	/// kept but not checked.
	/// </summary>
	public sealed class OracleConnection : IDisposable
	{
		private string _connectionString = string.Empty;
		private SqliteConnection _sqlite;

		public OracleConnection()
		{
		}

		public OracleConnection(string connectionString)
		{
			this.ConnectionString = connectionString;
		}

		public string ConnectionString
		{
			get { return _connectionString; }
			set
			{
				if (this.State != ConnectionState.Closed)
					throw new InvalidOperationException("The connection is open.");
				_connectionString = value ?? string.Empty;
			}
		}

		/// <summary>
		/// DATA SOURCE of the connection string (a TNS alias or a descriptor).
		/// </summary>
		public string DataSource { get { return GetValore("DATA SOURCE"); } }

		/// <summary>
		/// USER ID of the connection string: the current schema for stored procedure names.
		/// </summary>
		internal string UserId { get { return GetValore("USER ID"); } }

		public ConnectionState State
		{
			get { return _sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		internal SqliteConnection Sqlite
		{
			get
			{
				if (_sqlite == null)
					throw new InvalidOperationException("The connection is not open.");
				return _sqlite;
			}
		}

		public void Open()
		{
			if (_sqlite != null)
				throw new InvalidOperationException("The connection is already open.");
			_sqlite = OracleStandIn.Apri(this.DataSource);
		}

		public void Close()
		{
			if (_sqlite != null)
			{
				_sqlite.Close();
				_sqlite.Dispose();
				_sqlite = null;
			}
		}

		public void Dispose()
		{
			Close();
		}

		public OracleCommand CreateCommand()
		{
			OracleCommand cmd = new OracleCommand();
			cmd.Connection = this;
			return cmd;
		}

		public OracleTransaction BeginTransaction()
		{
			return new OracleTransaction(this, this.Sqlite.BeginTransaction());
		}

		/// <summary>
		/// Value of a key: the parts are split on ';' and the value is what follows the first
		/// '=', since a descriptor holds '=' itself.
		/// </summary>
		private string GetValore(string chiave)
		{
			foreach (string parte in _connectionString.Split(';'))
			{
				int idx = parte.IndexOf('=');
				if (idx > 0 && string.Compare(parte.Substring(0, idx).Trim(), chiave, true) == 0)
					return parte.Substring(idx + 1).Trim();
			}
			return string.Empty;
		}
	}
	#endregion

	#region OracleTransaction
	public sealed class OracleTransaction : IDisposable
	{
		private readonly OracleConnection _connection;
		internal readonly SqliteTransaction Sqlite;

		internal OracleTransaction(OracleConnection connection, SqliteTransaction trans)
		{
			_connection = connection;
			Sqlite = trans;
		}

		public OracleConnection Connection { get { return _connection; } }

		public void Commit()
		{
			Sqlite.Commit();
		}

		public void Rollback()
		{
			Sqlite.Rollback();
		}

		public void Dispose()
		{
			Sqlite.Dispose();
		}
	}
	#endregion

	#region OracleParameter
	public sealed class OracleParameter
	{
		private OracleType _oracleType = OracleType.VarChar;

		public OracleParameter()
		{
			this.Direction = ParameterDirection.Input;
		}

		/// <summary>
		/// A parameter with a value; the type follows the value, e.g. DateTime gives DateTime.
		/// </summary>
		public OracleParameter(string name, object value) : this()
		{
			this.ParameterName = name;
			this.Value = value;
			_oracleType = TipoDaValore(value);
		}

		/// <summary>
		/// A parameter of a type, with no value yet.
		/// </summary>
		public OracleParameter(string name, OracleType oracleType) : this()
		{
			this.ParameterName = name;
			_oracleType = oracleType;
		}

		public string ParameterName { get; set; }
		public object Value { get; set; }
		public ParameterDirection Direction { get; set; }
		public int Size { get; set; }

		public OracleType OracleType
		{
			get { return _oracleType; }
			set { _oracleType = value; }
		}

		public override string ToString()
		{
			return this.ParameterName;
		}

		private static OracleType TipoDaValore(object value)
		{
			if (value is DateTime) return OracleType.DateTime;
			if (value is TimeSpan) return OracleType.IntervalDayToSecond;
			if (value is int) return OracleType.Int32;
			if (value is short) return OracleType.Int16;
			if (value is byte) return OracleType.Byte;
			if (value is sbyte) return OracleType.SByte;
			if (value is double) return OracleType.Double;
			if (value is float) return OracleType.Float;
			if (value is long || value is decimal) return OracleType.Number;
			if (value is byte[]) return OracleType.Blob;
			return OracleType.VarChar;
		}
	}

	public sealed class OracleParameterCollection : List<OracleParameter>
	{
	}
	#endregion

	#region OracleCommand
	/// <summary>
	/// Text (SQL, or a PL/SQL block that starts with BEGIN or DECLARE) or StoredProcedure.
	/// </summary>
	public sealed class OracleCommand : IDisposable
	{
		private readonly OracleParameterCollection _parameters = new OracleParameterCollection();

		public OracleCommand()
		{
			this.CommandType = CommandType.Text;
			this.CommandText = string.Empty;
		}

		public OracleConnection Connection { get; set; }
		public OracleTransaction Transaction { get; set; }
		public string CommandText { get; set; }
		public CommandType CommandType { get; set; }
		public OracleParameterCollection Parameters { get { return _parameters; } }

		/// <summary>
		/// Runs the command on an open connection: the rows affected for INSERT, UPDATE and
		/// DELETE, -1 for other statements, blocks and procedures.
		/// </summary>
		public int ExecuteNonQuery()
		{
			int nrec;
			OracleStandIn.Esegui(this, null, out nrec);
			return nrec;
		}

		public void Dispose()
		{
		}
	}
	#endregion

	#region OracleDataAdapter
	public sealed class OracleDataAdapter : IDisposable
	{
		public OracleDataAdapter(OracleCommand selectCommand)
		{
			this.SelectCommand = selectCommand;
		}

		public OracleCommand SelectCommand { get; set; }

		/// <summary>
		/// Adds a table for each result ("Table", "Table1", ...) and returns the rows added. A
		/// statement without rows (DDL, a PL/SQL block) adds no table. A closed connection is
		/// opened and closed again here.
		/// </summary>
		public int Fill(DataSet dataSet)
		{
			OracleConnection conn = this.SelectCommand.Connection;
			bool apri = conn.State == ConnectionState.Closed;
			try
			{
				if (apri)
					conn.Open();

				int nrec;
				int righe = 0;
				List<DataTable> tabelle = OracleStandIn.Esegui(this.SelectCommand, dataSet, out nrec);
				foreach (DataTable tb in tabelle)
					righe += tb.Rows.Count;
				return righe;
			}
			finally
			{
				if (apri)
					conn.Close();
			}
		}

		public void Dispose()
		{
		}
	}
	#endregion
}
