/*
 * Turns a bound table of stored-procedure arguments into a grid where the user types values,
 * checks each typed value against its Oracle type name, and builds either OracleParameter objects
 * for the call or DatiArgStored records. Each row's name, type, direction and value are read
 * through GetParamRow. The row's type string is then matched against fixed lists by the isType
 * helpers, which choose both the parse check and the OracleType. Editing is switched to
 * programmatic mode in the constructor, so the cell-event handlers decide when a cell enters edit
 * mode. GridParam_CellValueChanged and GetSettaggioParametro share the same parse helpers, so a
 * value rejected while typing would also be rejected when parameters are built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Text;
using System.Windows.Forms;
using OracleProfiler.Types;

namespace OracleProfiler.MyControl
{
    /// <summary>
    /// Griglia compilazione parametri
    /// </summary>
    internal partial class GridParametri : UserControl
    {
        public GridParametri()
        {
            //inizializzazione
            InitializeComponent();
            // Turning off auto-generation keeps the grid to the four designer columns, bound by
            // DataPropertyName, even when the source table has more fields such as POSITION.
            GridParam.AutoGenerateColumns = false;
            // With EditProgrammatically, a cell never enters edit mode by itself; only the
            // BeginEdit calls in the click, enter and key-press handlers below start editing.
            GridParam.EditMode = DataGridViewEditMode.EditProgrammatically;
            GridParam.CellBeginEdit += new DataGridViewCellCancelEventHandler(GridParam_CellBeginEdit);
            GridParam.CellEnter     += new DataGridViewCellEventHandler(GridParam_CellEnter);
            GridParam.CellValueChanged+=new DataGridViewCellEventHandler(GridParam_CellValueChanged);
            GridParam.CellClick        +=(GridParam_CellClick);
            GridParam.KeyPress+=new KeyPressEventHandler(GridParam_KeyPress);
        }
        #region editing
        private void GridParam_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Rows whose direction is exactly "OUT" get no input value, so any attempt to edit
            // them is cancelled here; IN and IN/OUT rows stay editable in the VALUE column, the
            // only column not marked read-only.
            if (GridParam.Rows[e.RowIndex].Cells[IN_OUT.Name].Value.ToString() == "OUT")
            {
                e.Cancel = true;
            }
        }
        private void GridParam_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The check avoids calling BeginEdit again when a click lands on a cell that CellEnter
            // has already put into edit mode.
            if (GridParam.CurrentCell != null
                && !GridParam.IsCurrentCellInEditMode)
                GridParam.BeginEdit(false);
        }
        private void GridParam_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridParam.BeginEdit(false);
        }
        private void GridParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key typed while the cell is not being edited reopens edit mode, for example after
            // Escape or after an edit has been committed.
            if (!GridParam.IsCurrentCellInEditMode)
                GridParam.BeginEdit(false);
        }
        private void GridParam_SelectionChanged(object sender, EventArgs e)
        {

        }
        private void GridParam_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //controlla il valore del parametro in base al tipo
            try
            {
                string nome = string.Empty;
                string tipo = string.Empty;
                string direz = string.Empty;
                string value = string.Empty;
                // The row is read back from the grid after the change, so value is the newly
                // committed text; for an empty cell holding DBNull, ToString gives "".
                GetParamRow(ref nome, ref tipo, ref direz, ref value, e.RowIndex);
                // Types outside the integer, interval, real and date families, such as text or LOB
                // types, are not checked here.
                if (isTypeIntero(tipo))
                {
                    //tipo intero
                    CheckTypeIntero(value);
                }
                else if (isTypeTimeSpan(tipo))
                {
                    //intervallo in secondi
                    CheckTypeIntero(value);
                }
                else if (isTypeNumeroReale(tipo))
                {
                    //tipo reale
                    CheckTypeNumeroReale(value);
                }
                else if (isTypeData(tipo))
                {
                    //tipo data
                    CheckTypeData(value);
                }
            }
            catch (Exception err)
            {
                // A parse failure shows a message box and clears the cell; the clearing raises
                // this event again with "", which every Check helper accepts as an empty value, so
                // the loop stops after one more pass.
                VisualizzaErrore(err);
                GridParam.Rows[e.RowIndex].Cells[VALUE.Name].Value = "";
            }

        }
        #endregion
        #region proprieta'
        /// <summary>
        /// Fonte dati griglia
        /// </summary>
        public object DataSource
        {
            get
            {
                // The grid's own data source is returned; GetParametri later expects each bound
                // row to be a DataRowView.
                return GridParam.DataSource;
            }
            set
            {
                GridParam.DataSource = value;
            }
        }


        #endregion
        #region metodi pubblici
        /// <summary>
        /// Parametri compilati nella griglia
        /// </summary>
        /// <returns></returns>
        public List<DatiArgStored> GetParametri()
        {
            // One DatiArgStored is produced per grid row, in display order, with the value kept as
            // raw text and the position taken from the bound row.
            List<DatiArgStored> parametri = new List<DatiArgStored>();
            int nRighe = GridParam.Rows.Count;
            for (int i = 0; i < nRighe; i++)
            {
                string nome = string.Empty;
                string tipo = string.Empty;
                string direz = string.Empty;
                string value = string.Empty;
                string pos = string.Empty;
                // This overload also reads POSITION from the underlying DataRow, so the data
                // source must be a DataTable or DataView containing that column.
                GetParamRow(ref nome, ref tipo, ref direz, ref value, ref pos, i);
                parametri.Add(new DatiArgStored() { Direz = direz, Nome = nome, Posizione = pos, Tipo = tipo, Value = value });
            }
            return parametri;
        }
        /// <summary>
        /// Parametri per invocazione stored/function
        /// </summary>
        /// <returns></returns>
        public OracleParameter[] GetSettaggioParametro()
        {
            //Call Stored Procedure with parameter
            List<OracleParameter> parametri = new List<OracleParameter>();
            // Values are read from cell Value, so text still being typed is not included unless
            // EndEdit has committed it first.
            int nRighe=GridParam.Rows.Count;
            for (int i = 0; i < nRighe; i++)
            {
                //parametro
                string nome = string.Empty;
                string tipo = string.Empty;
                string direz = string.Empty;
                string value = string.Empty;
                GetParamRow(ref nome, ref tipo, ref direz, ref value, i);
                //settaggio
                OracleParameter par = null;
                // Direction is worked out once per row and applied to every parameter at the end
                // of the loop, including cursor and unhandled types.
                ParameterDirection dir = GetDirezione(direz);
                #region controllo tipo
                // The type families are tested in a fixed order and the first match wins; each
                // family supplies its own parse check and OracleType mapping.
                if (isTypeIntero(tipo))
                {
                    //tipo intero
                    int? vInt = CheckTypeIntero(value);
                    // An empty cell parses to null, which is bound as DBNull rather than as zero.
                    if(vInt.HasValue)
                        par = new OracleParameter(nome, vInt);
                    else
                        par = new OracleParameter(nome, DBNull.Value);
                    // The OracleType is set after construction, replacing whatever type the
                    // constructor inferred from the CLR value.
                    par.OracleType = GetTypeIntero(tipo);
                }
                else if (isTypeTimeSpan(tipo))
                {
                    //intervallo in secondi
                    int? vInt = CheckTypeIntero(value);
                    // Interval values are typed as seconds, for example 90 becomes a TimeSpan of 1
                    // minute 30 seconds.
                    par = new OracleParameter(nome, OracleType.IntervalDayToSecond);
                    if (vInt.HasValue)
                        par.Value = new TimeSpan(0,0,vInt.Value);
                    else
                        par.Value = DBNull.Value;
                }
                else if (isTypeNumeroReale(tipo))
                {
                    //tipo reale
                    double? vDou = CheckTypeNumeroReale(value);
                    if (vDou.HasValue)
                        par = new OracleParameter(nome, vDou);
                    else
                        par = new OracleParameter(nome, DBNull.Value);
                    par.OracleType = GetTypeNumeroReale(tipo);
                }
                else if (isTypeData(tipo))
                {
                    //tipo data
                    DateTime? vDate = CheckTypeData(value);
                    if (vDate.HasValue)
                        par = new OracleParameter(nome, vDate);
                    else
                        par = new OracleParameter(nome, DBNull.Value);
                    par.OracleType = GetTypeData(tipo);
                }
                else if (isTypeCursore(tipo))
                {
                    // A REF CURSOR gets no value; only its name, Cursor type and direction matter
                    // for the call.
                    par = new OracleParameter(nome, OracleType.Cursor);
                }
                else if (isTypeTesto(tipo))
                {
                    // GetParamRow always returns a string, so an empty cell reaches here as "" and
                    // is bound as an empty string, not DBNull.
                    if (value != null)
                        par = new OracleParameter(nome, value);
                    else
                        par = new OracleParameter(nome, DBNull.Value);
                    par.OracleType = GetTypeTesto(tipo);
                    // Output and InputOutput text parameters need a buffer size for the returned
                    // string; 4000 characters is reserved for them.
                    if (GetDirezione(direz) != ParameterDirection.Input) 
                        par.Size = 4000;
                }
                else if (isTypeArrayByte(tipo))
                {
                    // Binary parameters are built from the typed text, converted to bytes with the
                    // system default ANSI code page.
                    if (value != null && value.Length>0)
                        par = new OracleParameter(nome, Encoding.Default.GetBytes(value));
                    else
                        par = new OracleParameter(nome, DBNull.Value);
                    par.OracleType = GetTypeArrayByte(tipo);
                }
                else
                {
                    //tipo non gestito
                    par = new OracleParameter(nome, DBNull.Value);
                }
                #endregion
                // Parameters are added in grid row order, which is also the order of the returned
                // array.
                par.Direction = dir;
                parametri.Add(par);
            }
            return parametri.ToArray();
        }
        public void EndEdit()
        {
            // Commits the cell currently being edited so that its text becomes the cell Value read
            // by GetParametri and GetSettaggioParametro; this also raises CellValueChanged and its
            // type check.
            GridParam.EndEdit();
        }
        #endregion
        #region utils
        /// <summary>
        /// Null, empty or whitespace-only input gives null, meaning no value; any other text that
        /// DateTime.TryParse cannot read under the current culture throws ArgumentException.
        /// </summary>
        private static DateTime? CheckTypeData(string value)
        {
            DateTime? vDate = null;
            if (value != null && value.Trim().Length > 0)
            {
                DateTime dt = DateTime.MinValue;
                if (!DateTime.TryParse(value, out dt))
                    throw new ArgumentException("invalid date.");
                vDate = dt;
            }
            return vDate;
        }
        /// <summary>
        /// Same contract as the date check: blank gives null, unparsable text throws; parsing
        /// follows the current culture, so a decimal separator that culture does not use can fail.
        /// </summary>
        private static double? CheckTypeNumeroReale(string value)
        {
            double? number = null;
            if (value != null && value.Trim().Length > 0)
            {
                double dou = 0;
                if (!double.TryParse(value, out dou))
                    throw new ArgumentException("invalid number.");
                number = dou;
            }
            return number;
        }
        /// <summary>
        /// Blank gives null; text outside the int range, for example "3000000000", fails TryParse
        /// and throws.
        /// </summary>
        private int? CheckTypeIntero(string value)
        {
            int? number = null;
            if (value != null && value.Trim().Length > 0)
            {
                int i = 0;
                if (!int.TryParse(value, out i))
                    throw new ArgumentException("invalid number.");
                number = i;
            }
            return number;
        }

        private bool isTypeIntero(string tipo)
        {
            // INTERVAL YEAR TO MONTH is handled as an integer value here, and GetTypeIntero gives
            // it the IntervalYearToMonth OracleType.
            string[] tipAr ={ "INTEGER", "SMALLINT", "INT", "INTERVAL YEAR TO MONTH", "BYTE", "SBYTE"};
            bool ret = false;
            ret = CercaTipo(tipo, tipAr, ret);
            return ret;
        }
        private OracleType GetTypeIntero(string tipo)
        {
            // The switch compares the exact string, while the isType check uses Parser.Uguale, so
            // a type that matches there but not here falls to the default.
            switch (tipo)
            {
                case "INTEGER":
                case "INT": return OracleType.Int32;
                case "SMALLINT": return OracleType.Int16;
                case "INTERVAL YEAR TO MONTH": return OracleType.IntervalYearToMonth;
                case "BYTE": return OracleType.Byte;
                case "SBYTE": return OracleType.SByte;
                default: return OracleType.Int32;
            }
        }
        private bool isTypeNumeroReale(string tipo)
        {
            string[] tipAr = {  "NUMBER", "FLOAT", "DECIMAL", "REAL", "NUMERIC","BINARY_FLOAT",
                                "BINARY_DOUBLE"};
            bool ret = false;
            ret = CercaTipo(tipo, tipAr, ret);
            return ret;
        }
        private OracleType GetTypeNumeroReale(string tipo)
        {
            // NUMBER, DECIMAL and NUMERIC map to Number, FLOAT and BINARY_FLOAT to Float, and
            // REAL, BINARY_DOUBLE or anything else to Double.
            switch (tipo)
            {
                case "NUMBER":
                case "DECIMAL":
                case "NUMERIC": return OracleType.Number;
                case "FLOAT":
                case "BINARY_FLOAT": return OracleType.Float;
                case "BINARY_DOUBLE":
                case "REAL": return OracleType.Double;
                default: return OracleType.Double;
            }
        }
        private bool isTypeTesto(string tipo)
        {
            string[] tipAr = {  "VARCHAR", "VARCHAR2", "CHAR", "LONG", "NVARCHAR2",
                                "NVARCHAR", "NCHAR", "CLOB", "NCLOB", "ROWID"};
            bool ret = false;
            ret= CercaTipo(tipo, tipAr, ret);
            return ret;
        }
        private OracleType GetTypeTesto(string tipo)
        {
            // ROWID and unrecognised names are sent as VarChar, and LONG as LongVarChar.
            switch (tipo)
            {
                case "VARCHAR":
                case "VARCHAR2": return OracleType.VarChar;
                case "NVARCHAR":
                case "NVARCHAR2": return OracleType.NVarChar;
                case "CHAR": return OracleType.Char;
                case "NCHAR": return OracleType.NChar;
                case "CLOB": return OracleType.Clob;
                case "NCLOB": return OracleType.NClob;
                case "LONG": return OracleType.LongVarChar;
                case "ROWID": return OracleType.VarChar;
                default: return OracleType.VarChar;
            }
        }
        private bool isTypeData(string tipo)
        {
            string[] tipAr = { "DATE", "TIMESTAMP" };
            bool ret = false;
            ret= CercaTipo(tipo, tipAr, ret);
            return ret;
        }
        private OracleType GetTypeData(string tipo)
        {
            switch (tipo)
            {
                case "DATE": return OracleType.DateTime;
                case "TIMESTAMP": return OracleType.Timestamp;
                default: return OracleType.DateTime;
            }
        }
        private bool isTypeArrayByte(string tipo)
        {
            string[] tipAr = { "BFILE", "BLOB", "BINARY", "VARBINARY" };
            bool ret = false;
            ret = CercaTipo(tipo, tipAr, ret);
            return ret;
        }
        private OracleType GetTypeArrayByte(string tipo)
        {
            switch (tipo)
            {
                // BINARY and VARBINARY are mapped to LongRaw; other unrecognised names default to
                // Blob.
                case "BFILE": return OracleType.BFile;
                case "BLOB": return OracleType.Blob;
                case "BINARY":
                case "VARBINARY": return OracleType.LongRaw;
                default: return OracleType.Blob;
            }
        }

        private bool isTypeCursore(string tipo)
        {
            string[] tipAr = { "REF CURSOR" };
            bool ret = false;
            ret = CercaTipo(tipo, tipAr, ret);
            return ret;
        }
        private bool isTypeTimeSpan(string tipo)
        {
            string[] tipAr = { "INTERVAL DAY TO SECOND" };
            bool ret = false;
            ret = CercaTipo(tipo, tipAr, ret);
            return ret;
        }

        /// <summary>
        /// Returns true on the first entry that Parser.Uguale reports equal to tipo; with no match,
        /// the incoming ret is returned unchanged, and every caller passes false.
        /// </summary>
        private static bool CercaTipo(string tipo, string[] tipAr, bool ret)
        {
            foreach (string t in tipAr)
                if (Parser.Uguale(tipo, t))
                {
                    ret = true;
                    break;
                }
            return ret;
        }
        private
        
         ParameterDirection GetDirezione(string direz)
        {
             // Only IN and OUT are recognised; any other direction text, for example "IN/OUT",
             // falls through to InputOutput.
             ParameterDirection dir = ParameterDirection.InputOutput;
            if (Parser.Uguale(direz, "IN")) dir = ParameterDirection.Input;
            else if (Parser.Uguale(direz, "OUT")) dir = ParameterDirection.Output;
            return dir;
        }
        private void GetParamRow(ref string nome, ref string tipo, ref string direz, ref string value, int riga)
        {
            // Each cell is read by column name, and ToString turns a DBNull cell into "".
            nome = GridParam.Rows[riga].Cells[ARGUMENT_NAME.Name].Value.ToString();
            tipo = GridParam.Rows[riga].Cells[DATA_TYPE.Name].Value.ToString();
            direz = GridParam.Rows[riga].Cells[IN_OUT.Name].Value.ToString();
            value = GridParam.Rows[riga].Cells[VALUE.Name].Value.ToString();
        }
        private void GetParamRow(ref string nome, ref string tipo, ref string direz, ref string value, ref string pos, int riga)
        {
            nome = GridParam.Rows[riga].Cells[ARGUMENT_NAME.Name].Value.ToString();
            tipo = GridParam.Rows[riga].Cells[DATA_TYPE.Name].Value.ToString();
            direz = GridParam.Rows[riga].Cells[IN_OUT.Name].Value.ToString();
            value = GridParam.Rows[riga].Cells[VALUE.Name].Value.ToString();
            // DataBoundItem is cast to DataRowView, so this read needs a grid bound to a DataTable
            // or DataView.
            pos = ((DataRowView)GridParam.Rows[riga].DataBoundItem).Row["POSITION"].ToString();
        }
        #endregion
        #region Error
        private static void VisualizzaErrore(Exception err)
        {
            MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
