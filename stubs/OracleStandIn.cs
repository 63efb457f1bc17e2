// Stand-in for an Oracle server: one SQLite file per data source, reached through
// Mono.Data.Sqlite. The SQL runs on SQLite as it is, with bridges only for what SQLite lacks
// (NVL, DECODE, names ending in #, the sys. prefix, sysdate, :name binds); PL/SQL blocks are
// recorded in STANDIN_BLOCKS and stored procedures are SELECTs kept in STANDIN_PROCEDURES
// (see standin-schema.sql). No address is ever dialled.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OracleClient
{
	/// <summary>
	/// An error of the stand-in server (or of SQLite under it).
	/// </summary>
	public sealed class OracleException : DbException
	{
		internal OracleException(string message) : base(message)
		{
		}

		internal OracleException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	internal static class OracleStandIn
	{
		#region costanti
		/// <summary>
		/// Folder of the data source files (the current directory when unset).
		/// </summary>
		public const string VARIABILE_CARTELLA = "ORACLEPROFILER_DB_DIR";
		/// <summary>
		/// The one text format of dates: DATE columns, bound DateTime values and sysdate.
		/// </summary>
		public const string FORMATO_DATA = "yyyy-MM-dd HH:mm:ss";
		private const string SYSDATE = "datetime('now','localtime')";
		#endregion

		static OracleStandIn()
		{
			SqliteFunction.RegisterFunction(typeof(FunzioneNvl));
			SqliteFunction.RegisterFunction(typeof(FunzioneDecode));
		}

		#region data source
		/// <summary>
		/// Opens the file of a data source: a TNS alias names it, a descriptor names it by
		/// SERVICE_NAME or SID. A missing file is a connection error.
		/// </summary>
		public static SqliteConnection Apri(string dataSource)
		{
			string nome = GetNomeDatabase(dataSource);
			string cartella = GetCartella();
			string file = TrovaFile(cartella, nome);
			if (file == null)
				throw new OracleException(string.Format(
					"ORA-12154: TNS:could not resolve the connect identifier specified: the data source '{0}' cannot be found (no file {1}.db in {2})",
					dataSource, nome, cartella));

			SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;FailIfMissing=True", file));
			conn.Open();
			return conn;
		}

		public static string GetCartella()
		{
			string cartella = Environment.GetEnvironmentVariable(VARIABILE_CARTELLA);
			if (string.IsNullOrEmpty(cartella))
				cartella = Directory.GetCurrentDirectory();
			return cartella;
		}

		/// <summary>
		/// "XE" gives XE; "(DESCRIPTION=...(CONNECT_DATA=(SERVICE_NAME=xe)))" or "(...(SID=xe))"
		/// gives xe.
		/// </summary>
		public static string GetNomeDatabase(string dataSource)
		{
			string ds = (dataSource ?? string.Empty).Trim();
			if (ds.IndexOf('(') >= 0)
			{
				Match m = Regex.Match(ds, @"\(\s*(SERVICE_NAME|SID)\s*=\s*([^)\s]+)\s*\)", RegexOptions.IgnoreCase);
				ds = m.Success ? m.Groups[2].Value : string.Empty;
			}
			return ds;
		}

		/// <summary>
		/// name.db in the folder; TNS names ignore case, so another case of the name is taken
		/// when the exact one is missing.
		/// </summary>
		private static string TrovaFile(string cartella, string nome)
		{
			if (nome.Length == 0 || nome.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !Directory.Exists(cartella))
				return null;

			string file = Path.Combine(cartella, nome + ".db");
			if (File.Exists(file))
				return file;

			foreach (string f in Directory.GetFiles(cartella))
			{
				if (string.Compare(Path.GetFileName(f), nome + ".db", true, CultureInfo.InvariantCulture) == 0)
					return f;
			}
			return null;
		}
		#endregion

		#region esecuzione
		/// <summary>
		/// Runs a command on its open connection. With a DataSet the results are added to it as
		/// tables; nrec is the rows affected (-1 when not a DML statement).
		/// </summary>
		public static List<DataTable> Esegui(OracleCommand cmd, DataSet ds, out int nrec)
		{
			if (cmd.Connection == null)
				throw new InvalidOperationException("The command has no connection.");

			try
			{
				string testo = (cmd.CommandText ?? string.Empty).Trim();
				if (cmd.CommandType == CommandType.StoredProcedure)
				{
					nrec = -1;
					return EseguiProcedura(cmd, testo, ds);
				}
				if (IsBlocco(testo))
				{
					nrec = -1;
					RegistraBlocco(cmd, testo);
					return new List<DataTable>();
				}
				return EseguiSql(cmd, testo, delegate(string nome)
				{
					OracleParameter p = TrovaParametro(cmd, nome);
					if (p == null)
						throw new OracleException(string.Format("ORA-01008: not all variables bound (:{0})", nome));
					return p.Value;
				}, ds, out nrec);
			}
			catch (SqliteException ex)
			{
				throw new OracleException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Runs the translated SQL with each :name bound to valore(name).
		/// </summary>
		private static List<DataTable> EseguiSql(OracleCommand cmd, string sql, Func<string, object> valore, DataSet ds, out int nrec)
		{
			List<string> binds = new List<string>();
			string testo = Traduci(sql, binds);
			List<DataTable> ret = new List<DataTable>();

			using (SqliteCommand sc = new SqliteCommand(testo, cmd.Connection.Sqlite))
			{
				if (cmd.Transaction != null)
					sc.Transaction = cmd.Transaction.Sqlite;
				foreach (string nome in binds)
				{
					if (!sc.Parameters.Contains(":" + nome))
						sc.Parameters.Add(new SqliteParameter(":" + nome, ValoreSqlite(valore(nome))));
				}

				bool righe = false;
				using (SqliteDataReader reader = sc.ExecuteReader())
				{
					do
					{
						if (reader.FieldCount > 0)
						{
							righe = true;
							ret.Add(LeggiTabella(reader, ds));
						}
					} while (reader.NextResult());
					nrec = righe ? -1 : reader.RecordsAffected;
				}
			}
			return ret;
		}

		/// <summary>
		/// A table of the reader's rows, named as a data adapter names them (Table, Table1, ...).
		/// Column names come upper-case, as Oracle gives them.
		/// </summary>
		private static DataTable LeggiTabella(SqliteDataReader reader, DataSet ds)
		{
			int n = reader.FieldCount;
			string[] nomi = new string[n];
			Type[] tipi = new Type[n];
			for (int i = 0; i < n; i++)
			{
				nomi[i] = reader.GetName(i).ToUpperInvariant();
				// an expression (no declared type) takes its type from its values below
				tipi[i] = reader.GetDataTypeName(i).Length > 0 ? reader.GetFieldType(i) : null;
			}

			List<object[]> righe = new List<object[]>();
			while (reader.Read())
			{
				object[] riga = new object[n];
				for (int i = 0; i < n; i++)
					riga[i] = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
				righe.Add(riga);
			}

			DataTable tb = new DataTable(ds == null || ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count);
			for (int i = 0; i < n; i++)
			{
				if (tipi[i] == null)
					tipi[i] = GetTipoEspressione(righe, i);
				string nome = nomi[i];
				for (int k = 1; tb.Columns.Contains(nome); k++)
					nome = nomi[i] + k;
				tb.Columns.Add(nome, tipi[i]);
			}
			foreach (object[] riga in righe)
			{
				for (int i = 0; i < n; i++)
				{
					if (tipi[i] == typeof(DateTime) && riga[i] is string)
						riga[i] = DateTime.ParseExact((string)riga[i], FORMATO_DATA, CultureInfo.InvariantCulture);
				}
				tb.Rows.Add(riga);
			}
			tb.AcceptChanges();
			if (ds != null)
				ds.Tables.Add(tb);
			return tb;
		}

		/// <summary>
		/// Type of an expression column from its values: the one type they share; text that is
		/// all dates in FORMATO_DATA (sysdate, MAX of a DATE column) is a DateTime; text when
		/// there is no value.
		/// </summary>
		private static Type GetTipoEspressione(List<object[]> righe, int i)
		{
			Type tipo = null;
			bool date = true;
			DateTime d;
			foreach (object[] riga in righe)
			{
				object v = riga[i];
				if (v is DBNull)
					continue;
				if (tipo == null)
					tipo = v.GetType();
				else if (tipo != v.GetType())
				{
					if ((tipo == typeof(long) || tipo == typeof(double)) && (v is long || v is double))
						tipo = typeof(double);
					else
						return typeof(object);
				}
				date = date && v is string && DateTime.TryParseExact((string)v, FORMATO_DATA, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
			}
			if (tipo == null)
				return typeof(string);
			return date ? typeof(DateTime) : tipo;
		}

		private static OracleParameter TrovaParametro(OracleCommand cmd, string nome)
		{
			foreach (OracleParameter p in cmd.Parameters)
			{
				if (string.Compare((p.ParameterName ?? string.Empty).TrimStart(':'), nome, true, CultureInfo.InvariantCulture) == 0)
					return p;
			}
			return null;
		}

		/// <summary>
		/// The value as SQLite stores it: dates as FORMATO_DATA text, whole numbers as Int64.
		/// </summary>
		private static object ValoreSqlite(object v)
		{
			if (v == null || v is DBNull)
				return DBNull.Value;
			if (v is DateTime)
				return ((DateTime)v).ToString(FORMATO_DATA, CultureInfo.InvariantCulture);
			if (v is TimeSpan)
				return ((TimeSpan)v).ToString("c", CultureInfo.InvariantCulture);
			if (v is bool)
				return (bool)v ? 1L : 0L;
			if (v is int || v is long || v is short || v is byte || v is sbyte || v is uint || v is ushort)
				return Convert.ToInt64(v, CultureInfo.InvariantCulture);
			if (v is double || v is float || v is decimal)
				return Convert.ToDouble(v, CultureInfo.InvariantCulture);
			if (v is string || v is byte[])
				return v;
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}
		#endregion

		#region blocchi PL/SQL
		/// <summary>
		/// Text that starts with BEGIN or DECLARE is a PL/SQL block.
		/// </summary>
		public static bool IsBlocco(string testo)
		{
			Match m = Regex.Match(testo, @"^\s*(BEGIN|DECLARE)\b", RegexOptions.IgnoreCase);
			return m.Success;
		}

		/// <summary>
		/// A block cannot run on SQLite: it is kept in STANDIN_BLOCKS with its bound values, one
		/// NAME=value line each.
		/// </summary>
		private static void RegistraBlocco(OracleCommand cmd, string testo)
		{
			StringBuilder valori = new StringBuilder();
			foreach (OracleParameter p in cmd.Parameters)
			{
				object v = ValoreSqlite(p.Value);
				string s = v is DBNull ? string.Empty
					: v is byte[] ? BitConverter.ToString((byte[])v).Replace("-", string.Empty)
					: Convert.ToString(v, CultureInfo.InvariantCulture);
				if (valori.Length > 0)
					valori.Append('\n');
				valori.AppendFormat("{0}={1}", (p.ParameterName ?? string.Empty).TrimStart(':'), s);
			}

			using (SqliteCommand sc = new SqliteCommand(
				"INSERT INTO STANDIN_BLOCKS (TESTO, VALORI, DATA) VALUES (:testo, :valori, " + SYSDATE + ")",
				cmd.Connection.Sqlite))
			{
				if (cmd.Transaction != null)
					sc.Transaction = cmd.Transaction.Sqlite;
				sc.Parameters.Add(new SqliteParameter(":testo", testo));
				sc.Parameters.Add(new SqliteParameter(":valori", valori.ToString()));
				sc.ExecuteNonQuery();
			}
		}
		#endregion

		#region stored procedure
		/// <summary>
		/// PROC (in the user's schema), OWNER.PROC or PACKAGE.PROC, OWNER.PACKAGE.PROC: runs the
		/// procedure's SELECT with the IN and IN OUT values; its rows are the result and each OUT
		/// or IN OUT parameter takes the same-named column of the first row.
		/// </summary>
		private static List<DataTable> EseguiProcedura(OracleCommand cmd, string nomeProc, DataSet ds)
		{
			string sql = TrovaProcedura(cmd, nomeProc);
			if (sql == null)
				throw new OracleException(string.Format(
					"ORA-06550: PLS-00201: identifier '{0}' must be declared (no such procedure in STANDIN_PROCEDURES)", nomeProc));

			int nrec;
			List<DataTable> ret = EseguiSql(cmd, sql, delegate(string nome)
			{
				OracleParameter p = TrovaParametro(cmd, nome);
				bool ingresso = p != null && (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput);
				return ingresso ? p.Value : DBNull.Value;
			}, ds, out nrec);

			DataTable tb = ret.Count > 0 ? ret[0] : null;
			foreach (OracleParameter p in cmd.Parameters)
			{
				if (p.Direction == ParameterDirection.Input)
					continue;
				string nome = (p.ParameterName ?? string.Empty).TrimStart(':');
				bool presente = tb != null && tb.Rows.Count > 0 && tb.Columns.Contains(nome);
				p.Value = presente ? tb.Rows[0][nome] : DBNull.Value;
			}
			return ret;
		}

		private static string TrovaProcedura(OracleCommand cmd, string nomeProc)
		{
			string[] parti = nomeProc.Split('.');
			for (int i = 0; i < parti.Length; i++)
				parti[i] = parti[i].Trim().Trim('"').ToUpperInvariant();
			string utente = cmd.Connection.UserId.ToUpperInvariant();

			// candidates as owner, package, name: OWNER.PROC comes before PACKAGE.PROC
			List<string[]> candidati = new List<string[]>();
			if (parti.Length == 1)
				candidati.Add(new string[] { utente, string.Empty, parti[0] });
			else if (parti.Length == 2)
			{
				candidati.Add(new string[] { parti[0], string.Empty, parti[1] });
				candidati.Add(new string[] { utente, parti[0], parti[1] });
			}
			else if (parti.Length == 3)
				candidati.Add(parti);

			foreach (string[] c in candidati)
			{
				using (SqliteCommand sc = new SqliteCommand(
					"SELECT SELECT_SQL FROM STANDIN_PROCEDURES WHERE upper(OWNER) = :own " +
					"AND upper(ifnull(PACKAGE_NAME, '')) = :pack AND upper(OBJECT_NAME) = :nome",
					cmd.Connection.Sqlite))
				{
					if (cmd.Transaction != null)
						sc.Transaction = cmd.Transaction.Sqlite;
					sc.Parameters.Add(new SqliteParameter(":own", c[0]));
					sc.Parameters.Add(new SqliteParameter(":pack", c[1]));
					sc.Parameters.Add(new SqliteParameter(":nome", c[2]));
					object sql = sc.ExecuteScalar();
					if (sql != null && !(sql is DBNull))
						return sql.ToString();
				}
			}
			return null;
		}
		#endregion

		#region traduzione del testo SQL
		/// <summary>
		/// The SQL as SQLite takes it. Outside string literals, quoted names and comments:
		/// names holding # are quoted (s.PROGRAM_LINE# gives s."PROGRAM_LINE#"), "sys." is
		/// dropped, sysdate becomes the local time in FORMATO_DATA (named SYSDATE when it is a
		/// column of the select list) and each :name bind is collected, upper-case.
		/// </summary>
		public static string Traduci(string sql, List<string> binds)
		{
			StringBuilder sb = new StringBuilder();
			// per parenthesis level: true inside a select list (after SELECT, before FROM)
			Stack<bool> selectList = new Stack<bool>();
			selectList.Push(false);
			string prec = string.Empty;
			int i = 0, n = sql.Length;

			while (i < n)
			{
				char c = sql[i];
				int fine = FineNonCodice(sql, i);
				if (fine > i)
				{
					sb.Append(sql, i, fine - i);
					if (c == '\'' || c == '"')
						prec = "'";
					i = fine;
				}
				else if (c == ':' && i + 1 < n && IsCarattereNome(sql[i + 1]) && sql[i + 1] != '$' && sql[i + 1] != '#')
				{
					int j = i + 1;
					while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_'))
						j++;
					string nome = sql.Substring(i + 1, j - i - 1).ToUpperInvariant();
					binds.Add(nome);
					sb.Append(':').Append(nome);
					prec = nome;
					i = j;
				}
				else if (char.IsLetter(c) || c == '_')
				{
					int j = i;
					while (j < n && IsCarattereNome(sql[j]))
						j++;
					string parola = sql.Substring(i, j - i);
					string su = parola.ToUpperInvariant();
					bool membro = prec == ".";

					if (!membro && su == "SYS" && j < n && sql[j] == '.')
					{
						i = j + 1; // sys.ALL_USERS is ALL_USERS
						continue;
					}
					if (!membro && su == "SYSDATE")
					{
						sb.Append(SYSDATE);
						if (selectList.Peek() && (prec == "SELECT" || prec == "DISTINCT" || prec == "ALL" || prec == "UNIQUE" || prec == ",")
							&& IsFineColonna(sql, j))
							sb.Append(" SYSDATE");
					}
					else if (parola.IndexOf('#') >= 0)
						sb.Append('"').Append(parola).Append('"');
					else
						sb.Append(parola);

					if (su == "SELECT")
					{
						selectList.Pop();
						selectList.Push(true);
					}
					else if (su == "FROM")
					{
						selectList.Pop();
						selectList.Push(false);
					}
					prec = su;
					i = j;
				}
				else if (char.IsDigit(c))
				{
					int j = i;
					while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '.'))
						j++;
					sb.Append(sql, i, j - i);
					prec = "0";
					i = j;
				}
				else
				{
					if (c == '(')
						selectList.Push(false);
					else if (c == ')' && selectList.Count > 1)
						selectList.Pop();
					sb.Append(c);
					if (!char.IsWhiteSpace(c))
						prec = c.ToString();
					i++;
				}
			}
			return sb.ToString();
		}

		private static bool IsCarattereNome(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
		}

		/// <summary>
		/// End (exclusive) of a string literal, quoted name or comment that starts at i; i when
		/// none starts there.
		/// </summary>
		private static int FineNonCodice(string sql, int i)
		{
			int n = sql.Length;
			char c = sql[i];
			if (c == '\'' || c == '"')
			{
				int j = i + 1;
				while (j < n)
				{
					if (sql[j] == c)
					{
						if (c == '\'' && j + 1 < n && sql[j + 1] == '\'')
							j += 2; // '' inside a literal
						else
							return j + 1;
					}
					else
						j++;
				}
				return n;
			}
			if (c == '-' && i + 1 < n && sql[i + 1] == '-')
			{
				int j = sql.IndexOf('\n', i);
				return j < 0 ? n : j;
			}
			if (c == '/' && i + 1 < n && sql[i + 1] == '*')
			{
				int j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
				return j < 0 ? n : j + 2;
			}
			return i;
		}

		/// <summary>
		/// True when a select list column ends at j: the text ends, or a comma, a closing
		/// parenthesis or FROM, UNION, INTERSECT, EXCEPT or ORDER follows.
		/// </summary>
		private static bool IsFineColonna(string sql, int j)
		{
			int n = sql.Length;
			while (j < n)
			{
				int fine = FineNonCodice(sql, j);
				if (fine > j && sql[j] != '\'' && sql[j] != '"')
					j = fine;
				else if (char.IsWhiteSpace(sql[j]))
					j++;
				else
					break;
			}
			if (j >= n || sql[j] == ',' || sql[j] == ')' || sql[j] == ';')
				return true;
			Match m = Regex.Match(sql.Substring(j), @"^(FROM|UNION|INTERSECT|EXCEPT|ORDER)\b", RegexOptions.IgnoreCase);
			return m.Success;
		}
		#endregion

		#region funzioni Oracle
		/// <summary>
		/// NVL(a, b): b when a is NULL.
		/// </summary>
		[SqliteFunction(Name = "NVL", Arguments = 2, FuncType = FunctionType.Scalar)]
		internal sealed class FunzioneNvl : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				return args[0] is DBNull ? args[1] : args[0];
			}
		}

		/// <summary>
		/// DECODE(expr, search1, result1 [, search2, result2 ...] [, default]): the result of
		/// the first search equal to expr, NULL matching NULL; else the default (the last
		/// argument when their count is even) or NULL.
		/// </summary>
		[SqliteFunction(Name = "DECODE", Arguments = -1, FuncType = FunctionType.Scalar)]
		internal sealed class FunzioneDecode : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				if (args.Length < 3)
					throw new ArgumentException("DECODE: not enough arguments");
				int i = 1;
				for (; i + 1 < args.Length; i += 2)
				{
					if (Uguali(args[0], args[i]))
						return args[i + 1];
				}
				return i < args.Length ? args[i] : DBNull.Value;
			}

			private static bool Uguali(object a, object b)
			{
				if (a is DBNull || b is DBNull)
					return a is DBNull && b is DBNull;
				bool na = a is long || a is double, nb = b is long || b is double;
				if (na || nb)
				{
					double da, db;
					return double.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out da)
						&& double.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out db)
						&& da == db;
				}
				if (a is byte[] && b is byte[])
					return Convert.ToBase64String((byte[])a) == Convert.ToBase64String((byte[])b);
				return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture)) == 0;
			}
		}
		#endregion
	}
}
