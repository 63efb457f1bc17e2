/*
 * Base Oracle data access. Each call builds a connection string, runs text SQL or a stored
 * procedure through an OracleDataAdapter into a new DataSet, then closes the connection. Each
 * loader has two overloads: one takes connection details, creates the connection and closes it in
 * finally; the other takes the connection and builds and fills the command. Failures are wrapped
 * in ApplicationException unless EccezioneOriginale is set. SQLAssistent trims the command text
 * and drops a trailing semicolon unless the statement ends a block with END.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;

namespace OracleProfiler
{
	class DALBase
    {
        /// <summary>
        /// When true the loaders rethrow the provider exception; when false they throw an
        /// ApplicationException carrying only its message.
        /// </summary>
        public bool EccezioneOriginale = false;

		/// <summary>
		/// Only builds the connection; callers open it, or leave it to the adapter's Fill.
		/// </summary>
		protected static OracleConnection GetConnection(string DataSource, string Username, string Password)
		{
			OracleConnection ret = new OracleConnection();
			ret.ConnectionString = string.Format("DATA SOURCE={0};USER ID={1};PASSWORD={2}", DataSource, Username, Password);
			return ret;
		}

        protected virtual DataSet LoadDataSet(
            string DataSource, 
            string Username, 
            string Password, 
            string sql, 
            OracleParameter[] pars)
		{
			OracleConnection conn = null;
			DataSet ret = null;

			try
			{
				conn = DALBase.GetConnection(DataSource, Username, Password);
				ret = LoadDataSet(conn, sql, pars);

			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					if (conn.State != System.Data.ConnectionState.Closed)
						conn.Close();

				}
				catch
				{
				}
			}
			return ret;
		}
		/// <summary>
		/// The connection is not opened here; OracleDataAdapter.Fill opens a closed connection and
		/// closes it again after filling.
		/// </summary>
		protected virtual DataSet LoadDataSet(OracleConnection connection, string sql, OracleParameter[] pars)
		{
			DataSet ret = new DataSet();
			try
			{
				OracleCommand cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = SQLAssistent(sql);
				if (pars != null && pars.Length > 0)
					cmd.Parameters.AddRange(pars);

				OracleDataAdapter adp = new OracleDataAdapter(cmd);
				adp.Fill(ret);

			}
			catch (Exception ex)
			{
                if (!EccezioneOriginale)
                    throw new ApplicationException("LoadDataSet: " + ex.Message);
                else 
                    throw;
			}

			return ret;
		}

        protected virtual DataSet LoadDataSetFromStored(
            string DataSource, 
            string Username, 
            string Password, 
            string stored, 
            OracleParameter[] pars)
		{
			OracleConnection conn = null;
			DataSet ret = null;

			try
			{
				conn = DALBase.GetConnection(DataSource, Username, Password);
                ret = LoadDataSetFromStored(conn, stored, pars);

			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					if (conn.State != System.Data.ConnectionState.Closed)
						conn.Close();

				}
				catch
				{
				}
			}
			return ret;
		}
        protected virtual DataSet LoadDataSetFromStored(OracleConnection connection, string stored, OracleParameter[] pars)
		{
			DataSet ret = new DataSet();
			try
			{
				OracleCommand cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = SQLAssistent(stored);
				if (pars != null && pars.Length > 0)
					cmd.Parameters.AddRange(pars);

				OracleDataAdapter adp = new OracleDataAdapter(cmd);
				adp.Fill(ret);

			}
			catch (Exception ex)
			{
                if (!EccezioneOriginale)
                    throw new ApplicationException("LoadDataSet: " + ex.Message);
                else
                    throw;
			}

			return ret;
		}

		/// <summary>
		/// "select 1 from dual;" loses its semicolon, while "begin x; end;" keeps it because END
		/// comes just before it; a lone ";" is left as is.
		/// </summary>
		protected static string SQLAssistent(string sql)
		{
			string s = sql.Trim();

			if (s.Length > 0)
			{
				char ch = s[s.Length - 1];
				if (ch == ';' && s.Length > 1)
					if (!VerificaCarattereValido(s))
						s = s.Substring(0, s.Length - 1);
			}
			return s;
		}

		/// <summary>
		/// Splits the text before the final semicolon on control characters and space, then checks
		/// the last token and, if that is not END, the one before it, so "END;" and "END label;"
		/// both count.
		/// </summary>
		private static bool VerificaCarattereValido(string sql)
		{
			bool valido = false;

			char[] delimitatori = GetCharsCTRLAndSpace();

			string[] aTok = sql.Substring(0, sql.Length - 1).Split(delimitatori, StringSplitOptions.RemoveEmptyEntries);

			int n = aTok.Length;
			int i = n;
			string cmd = string.Empty;
			int ctrlMax = 0;

			do
			{
				ctrlMax++;
				i--;
				cmd = aTok[i];
				valido = Parser.Uguale("END", cmd);
			} while (!valido && ctrlMax < 2 && i > 0);


			return valido;
		}

		/// <summary>
		/// Characters 0 through 32: the control characters plus space.
		/// </summary>
		private static char[] GetCharsCTRLAndSpace()
		{
			char[] ret = new char[33]; //ctrl
			for (int i = 0; i < ret.Length; i++)
				ret[i] = (char)i;

			return ret;
		}


	}
}
