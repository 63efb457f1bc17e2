/*
 * Runs Oracle queries, stored procedures and one parameterized statement in a transaction. Each
 * goes through a short-lived DAL instance that holds the data source and credentials and passes
 * them on to the DALBase loaders. Trace loading comes in two forms: GetTraceSync fetches directly,
 * while GetTraceAsync starts a worker thread running CaricaDataset with its parameters parked in
 * the static s_ fields, then hands back the result on a later call. The async path shares
 * datiAsync, threadAsync and ErroreAsync under LockObj, and both paths add to the static timing
 * totals that AvgSecExecGetTrace averages. Small helpers convert database values, build connect
 * descriptors and format tables as text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using OracleProfiler.Types;
using System.Threading;

namespace OracleProfiler
{
	class DAL: DALBase
	{
		#region costanti
		/// <summary>
		/// Connect descriptor templates filled by GetDataSource: {0} host, {1} port, {2} the
		/// service name or SID.
		/// </summary>
		private const string DIRECT_DATASOURCE_SERVICE_NAME = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(  CONNECT_DATA=(SERVICE_NAME={2})))";
		private const string DIRECT_DATASOURCE_SID = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(  CONNECT_DATA=(SID={2})))";
		/// <summary>
		/// EseguiTransaction calls this with the affected-row count; returning true commits, false
		/// rolls back.
		/// </summary>
		public delegate bool ConfirmTransaction(int nrec);

		#endregion

		#region funzioni statiche

		/// <summary>
		/// Mean seconds per trace fetch, rounded to three decimals, and 0 before any fetch; e.g.
		/// 7.5 s over 4 fetches gives 1.875.
		/// </summary>
		public static double AvgSecExecGetTrace
		{
			get
			{
				double ret = 0;
				if (TotalExecGetTrace > 0)
					ret = Math.Round(TotalSecGetTrace / (double)TotalExecGetTrace, 3);

				return ret;
			}
		}
		/// <summary>
		/// Opens its own connection, runs sql as text after SQLAssistent trimming, and passes the
		/// affected-row count to confirm. It returns that count on commit and -1 on rollback; on an
		/// exception it rolls back and rethrows.
		/// </summary>
		public static int EseguiTransaction(string DataSource, string Username, string Password, string sql, OracleParameter[] pars, ConfirmTransaction confirm)
		{
			OracleConnection conn = null;
			OracleTransaction trans = null;
			int ret = 0;

			try
			{
				conn = DALBase.GetConnection(DataSource, Username, Password);
				conn.Open();
				trans = conn.BeginTransaction();

				OracleCommand cmd = conn.CreateCommand();
				cmd.Transaction = trans;

				cmd.CommandType = CommandType.Text;
				cmd.CommandText = DALBase.SQLAssistent(sql);

				if (pars != null && pars.Length > 0)
					cmd.Parameters.AddRange(pars);

				ret = cmd.ExecuteNonQuery();

				// With no callback the change is never committed, so a null confirm always yields
				// -1.
				if (confirm != null && confirm(ret))
					trans.Commit();
				else
				{
					ret = -1;
					trans.Rollback();
				}

				conn.Close();

			}
			catch
			{
				if (trans != null)
				{
					ret = -1;
					trans.Rollback();
				}

				throw;
			}
			finally
			{
				// Closes the connection on the exception path too; on success it was already
				// closed above.
				if (conn.State != ConnectionState.Closed)
					conn.Close();
			}

			return ret;
		}
		public static DataSet EseguiStored(
			string DataSource, string Username, string Password, string stored, OracleParameter[] par)
		{
			DataSet ret = null;
			DAL dal = new DAL(DataSource, Username, Password);
            // Static helpers set EccezioneOriginale, so callers get the original provider exception,
            // not the wrapped one.
            dal.EccezioneOriginale = true;
			ret = dal.LoadDataSetFromStored(stored, par);

			return ret;
		}

		/// <summary>
		/// With no bind values params gives an empty array, and the overload below passes null;
		/// LoadDataSet skips AddRange in both cases.
		/// </summary>
		public static DataSet Esegui(string DataSource, string Username, string Password, string sql, params OracleParameter[] par)
		{
			DataSet ret = null;
			DAL dal = new DAL(DataSource, Username, Password);
            dal.EccezioneOriginale = true;
			ret = dal.LoadDataSet(sql, par);

			return ret;
		}

		public static DataSet Esegui(string DataSource, string Username, string Password, string sql)
		{
			return Esegui(DataSource, Username, Password, sql, null);
		}


		/// <summary>
		/// sid picks the SID template, otherwise the service-name one; e.g. host "db1", port
		/// "1521", service "ORCL", sid false gives the descriptor with SERVICE_NAME=ORCL.
		/// </summary>
		public static string GetDataSource(string host, string port, string service, bool sid)
		{
			string ret = string.Empty;
			if (sid)
				ret = string.Format(DIRECT_DATASOURCE_SID, host, port, service);
			else
				ret = string.Format(DIRECT_DATASOURCE_SERVICE_NAME, host, port, service);
			return ret;
		}

		/// <summary>
		/// Success means only that Open did not throw for this data source and these credentials.
		/// </summary>
		public static void TestConnection(string DataSource, string Username, string Password)
		{

			OracleConnection connection = DALBase.GetConnection(DataSource, Username, Password);

			connection.Open();
			connection.Close();
		}

		/// <summary>
		/// Meant to be polled: the first call starts a fetch and usually returns null, and calls
		/// made while the worker runs also return null. The first call after it finishes with the
		/// same parameters returns the DataSet and clears it, so the next call starts a new fetch.
		/// A stored worker error is rethrown once, then cleared.
		/// </summary>
		public static DataSet GetTraceAsync(
			string DataSource,
			string Username,
			string Password,
			TraceSQLField field,
			DateTime data,
			string[] schema_esclusione)
		{
			if (ErroreAsync != null)
			{
				Exception ex = ErroreAsync;
				ErroreAsync = null;
				throw ex;
			}

			DataSet ret = null;

			lock (LockObj)
			{
				if (datiAsync != null)
				{
					// verifica se parametri uguali
					if (!UgualiParametri(DataSource, Username, Password, field, data, schema_esclusione))
						datiAsync = null;
				}
				// While a worker runs, no second one starts; if the parameters changed meanwhile,
				// the comparison above discards its result on a later call and a new fetch starts
				// then.
				if (datiAsync == null && threadAsync == null)
				{
					threadAsync = new Thread(CaricaDataset);
					// Parameters must be stored before Start so the worker reads this call's
					// values.
					PreparaParametri(DataSource, Username, Password, field, data, schema_esclusione);
					threadAsync.Start();
				}

				ret = datiAsync;
				datiAsync = null; // il dataset ancora in memoria deve essere cancellato
			}
			return ret;
		}

		public static DataSet GetTraceSync(
			string DataSource,
			string Username,
			string Password,
			TraceSQLField field,
			DateTime data,
			string[] schema_esclusione)
		{
			// Times the whole call, connection and fill included, and adds to the same totals as
			// the async worker.
			DateTime inizio = DateTime.Now;

			DAL dal = new DAL(DataSource, Username, Password);
			DataSet ret = dal.GetTrace(field, data, schema_esclusione);

			TotalExecGetTrace++;
			TotalSecUltimaGetTrace = (DateTime.Now - inizio).TotalSeconds;
			TotalSecGetTrace += TotalSecUltimaGetTrace;

			return ret;
		}

		public static string[] GetDatabaseInfo(string DataSource, string Username, string Password)
		{
			DAL dal = new DAL(DataSource, Username, Password);
			return dal.GetDatabaseInfo();
		}

		public static DateTime GetDate(string DataSource, string Username, string Password)
		{
			DAL dal = new DAL(DataSource, Username, Password);
			return dal.GetDate();
		}

		/// <summary>
		/// Parses the value's text; null, DBNull or unparsable text gives 0, e.g. "42" gives 42 and
		/// "4.2" gives 0.
		/// </summary>
		public static long GetLong(object v)
		{
			long? ret = 0;
			if (v != null && !Convert.IsDBNull(v))
			{
				long l = 0;
				if (long.TryParse(v.ToString(), out l))
					ret = l;
			}
			return ret.Value;
		}

		/// <summary>
		/// Like GetLong but parses a double under the current culture; null, DBNull or unparsable
		/// text gives 0.
		/// </summary>
		public static double GetDouble(object v)
		{
			double? ret = 0;
			if (v != null && !Convert.IsDBNull(v))
			{
				double d = 0;
				if (double.TryParse(v.ToString(), out d))
					ret = d;
			}
			return ret.Value;
		}

		/// <summary>
		/// Null and DBNull become an empty string.
		/// </summary>
		public static string GetString(object v)
		{
			string ret = string.Empty;
			if (v != null && !Convert.IsDBNull(v))
			{
				ret = v.ToString();
			}
			return ret;
		}

		/// <summary>
		/// When valid, sets every byte[] column of the first table to DBNull in place, keeping the
		/// column itself; no other table is touched.
		/// </summary>
		public static bool Valid(DataSet ds, bool RemoveBytes)
		{
			bool valido = Valid(ds);
			if (valido)
			{
				DataTable dtResult = ds.Tables[0];
				for (int colIndex = dtResult.Columns.Count - 1; colIndex >= 0; colIndex--)
				{
					DataColumn dc = dtResult.Columns[colIndex];
					if (dc.DataType == typeof(byte[]))
						foreach (DataRow dr in dtResult.Rows)
							dr[colIndex] = DBNull.Value;
				}
			}
			return valido;
		}

		/// <summary>
		/// True for any non-null DataSet with at least one table, even if that table has no rows.
		/// </summary>
		public static bool Valid(DataSet ds)
		{
			return ds != null && ds.Tables != null && ds.Tables.Count > 0;
		}

		/// <summary>
		/// Splits at the first dot: "HR.PKG.PROC" gives owner "HR" and nome "PKG.PROC"; with no
		/// dot, owner is empty and nome is the whole text.
		/// </summary>
		public static void EstraiOwnerName(string action, out string nome, out string owner)
		{
			nome = action;
			owner = string.Empty;

			int idx = action.IndexOf('.');
			if (idx != -1)
			{
				owner = action.Substring(0, idx);
				nome = action.Substring(idx + 1);
			}
		}

		/// <summary>
		/// AddACapo adds a break only once text exists, so no break leads and rows are separated by
		/// a blank line; e.g. two rows of columns A,B give "A: 1\r\nB: 2\r\n\r\nA: 3\r\nB: 4".
		/// </summary>
		public static string GetTextFromDataTable(DataTable tb)
		{
			string ret = string.Empty;

			for (int r = 0; r < tb.Rows.Count; r++)
			{
				ret = AddACapo(ret);
				for (int c = 0; c < tb.Columns.Count; c++)
				{
					ret = AddACapo(ret);
					ret += string.Format("{0}: {1}", tb.Columns[c].ColumnName, tb.Rows[r][c].ToString());
				}
			}

			return ret;
		}

		private static string AddACapo(string ret)
		{
			if (ret.Length > 0)
				ret = ret + "\r\n";
			return ret;
		}

		#endregion

		#region CaricaDataset
		/// <summary>
		/// Guards datiAsync and threadAsync between GetTraceAsync and the worker.
		/// </summary>
		private static object LockObj = new object();
		/// <summary>
		/// Finished async result waiting to be collected; null when none is ready.
		/// </summary>
		private static DataSet datiAsync = null;
		/// <summary>
		/// Non-null while a worker is fetching; the worker clears it when done.
		/// </summary>
		private static Thread threadAsync = null;
		/// <summary>
		/// Worker failure kept until the next GetTraceAsync call rethrows it.
		/// </summary>
		private static Exception ErroreAsync = null;
		/// <summary>
		/// Seconds taken by the latest trace fetch, sync or async.
		/// </summary>
		public static double TotalSecUltimaGetTrace = 0.0;

		private static double TotalSecGetTrace = 0.0;
		private static int TotalExecGetTrace = 0;
			
		private static void CaricaDataset()
		{
			// Runs on the worker thread; a result is stored under LockObj, where GetTraceAsync
			// reads and clears the same fields.
			if (datiAsync == null)
			{
				try
				{

					DateTime inizio = DateTime.Now;

					DAL dal = new DAL(s_DataSource, s_Username, s_Password);
					DataSet ds = dal.GetTrace(s_field, s_data, s_schema_esclusione);

					TotalExecGetTrace++;
					TotalSecUltimaGetTrace = (DateTime.Now - inizio).TotalSeconds;
					TotalSecGetTrace += TotalSecUltimaGetTrace;

					// The times are set before the result is handed out, so the caller reads
					// those of this fetch.
					lock (LockObj)
					{
						datiAsync = ds;
						threadAsync = null;
					}
				}
				catch (Exception ex)
				{
					// The error is kept for GetTraceAsync, and threadAsync is cleared so a later
					// call can start a fresh attempt.
					ErroreAsync = ex;
					datiAsync = null;
					threadAsync = null;
				}
			}
		}


		/// <summary>
		/// field and schema_esclusione are compared through the query text QRY.GetQryTraceSQL
		/// builds from them, not by reference; the other values are compared directly.
		/// </summary>
		private static bool UgualiParametri(
			string DataSource,
			string Username,
			string Password,
			TraceSQLField field,
			DateTime data,
			string[] schema_esclusione)
		{
			string query1, query2;
			query1 = QRY.GetQryTraceSQL(s_field, s_schema_esclusione);
			query2 = QRY.GetQryTraceSQL(field, schema_esclusione);

			return DataSource == s_DataSource &&
				Username == s_Username &&
				s_Password == Password &&
				s_data == data &&
				query1 == query2;
		}

		private static void PreparaParametri(
							string DataSource,
							string Username,
							string Password,
							TraceSQLField field,
							DateTime data,
							string[] schema_esclusione)
		{
			s_DataSource = DataSource;
			s_Username = Username;
			s_Password = Password;
			s_field = field;
			s_data = data;
			s_schema_esclusione = schema_esclusione;
		}

		/// <summary>
		/// Parameters of the latest async request, read by the worker and by UgualiParametri.
		/// </summary>
		private static string s_DataSource;
		private static string s_Username;
		private static string s_Password;
		private static TraceSQLField s_field;
		private static DateTime s_data;
		private static string[] s_schema_esclusione;
		#endregion

		private string DataSource;
		private string Username;
		private string Password;

		/// <summary>
		/// Only stores the details; no connection is opened until a query runs.
		/// </summary>
		public DAL(string DataSource, string Username, string Password)
		{
			this.DataSource = DataSource;
			this.Username = Username;
			this.Password = Password;
		}

		#region funzioni private
		private string[] GetDatabaseInfo()
		{
			string s = string.Empty;
			List<string> li = new List<string>();
			DataSet ds = LoadDataSet(QRY.GetQryInfoDatabase(), null);
			if (ds != null && ds.Tables.Count > 0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					s = dr[0].ToString();
					li.Add(s);
				}
			}
			return li.ToArray();
		}

		/// <summary>
		/// The date is bound as the parameter named "data".
		/// </summary>
		private DataSet GetTrace(
			TraceSQLField field,
			DateTime data,
			string[] schema_esclusione)
		{
			string query = QRY.GetQryTraceSQL(field, schema_esclusione);
			OracleParameter[] par = new OracleParameter[1];
			par[0] = new OracleParameter("data", data);
			DataSet ret = LoadDataSet(query, par);
			return ret;
		}

		/// <summary>
		/// Reads the first cell of the first row; DateTime.MinValue when no table comes back.
		/// </summary>
		private DateTime GetDate()
		{
			DateTime ret = DateTime.MinValue;
			DataSet ds = LoadDataSet(QRY.GetQrySysdate(), null);
			if (ds != null && ds.Tables.Count > 0)
			{
				ret = (DateTime)ds.Tables[0].Rows[0][0];
			}

			return ret;
		}
		/// <summary>
		/// These forward the stored details to the DALBase loaders, which create and close a
		/// connection on each call.
		/// </summary>
		private DataSet LoadDataSet(string sql, OracleParameter[] pars)
		{
			return LoadDataSet(DataSource, Username, Password, sql, pars);
		}
		private DataSet LoadDataSetFromStored(string stored, OracleParameter[] pars)
		{
			return LoadDataSetFromStored(DataSource, Username, Password, stored, pars);
		}


		#endregion
	}
}
