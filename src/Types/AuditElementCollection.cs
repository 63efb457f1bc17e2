/*
 * Tracks the statements returned by successive runs of the trace query in a buffer keyed by hash,
 * and raises Audit events when a statement first appears, when its execution count changes, and
 * when it no longer appears. Each AddItem call runs in a fixed order: it compares the generated
 * query text with the stored key, then PreAdd clears every buffered element's modified flag, Add
 * handles each row, and PostAdd completes and removes the elements whose flag is still clear. The
 * buffer and the key persist between calls, and Clear resets both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace OracleProfiler.Types
{
    public class AuditElementCollection
    {
        /// <summary>
        /// Holds one element per hash; lookups return the first match.
        /// </summary>
        private List<AuditElement> buffer = new List<AuditElement>();

        public event EventHandler Audit;

        /// <summary>
        /// Stores the query text of the previous pass, so a change in filters or excluded schemas
        /// can be detected.
        /// </summary>
        private string key = string.Empty;

        public AuditElementCollection()
        {
            
        }

        /// <summary>
        /// If an element with the row's hash is in the buffer, its Captured time becomes the row's
        /// LAST_ACTIVE_TIME; otherwise nothing changes.
        /// </summary>
        public void AggiornaDateCaptured(DataRow ut)
        {
            long hashcorrente = DAL.GetLong(ut["HASH"]);

            //cerca l'elemento con hash corrente

            AuditElement el = GetElement(hashcorrente);

            if (el != null)
            {
                DateTime dtrif = (DateTime)ut["LAST_ACTIVE_TIME"];

                if (el.Captured != dtrif)
                {
                    el.Captured = dtrif;
                }
            }
        }
        public void Clear()
        {
            this.buffer = new List<AuditElement>();
            this.key = string.Empty;
        }

        public void AddItem(DataTable tbdati, TraceSQLField filtri, string[] schema_esclusi)
        {

            bool ignoraCompletata = false;

            //creo la key delle query
            //serve a stabilire se una query è stata modificata
            string chiave = QRY.GetQryTraceSQL(filtri, schema_esclusi);

            // A new query text means the result set is not comparable with the previous one, so
            // completion events are suppressed for this pass; on the first pass the key is empty
            // and completions are not suppressed.
            if (this.key != chiave)
            {
                if (this.key != string.Empty)
                {
                    ignoraCompletata = true;
                }

                this.key = chiave;
            }

            PreAdd();

            int TotElem = tbdati.Rows.Count - 1;

            DataRow dr = null;
            long Hash = 0, Exec = 0;
            string Sql = string.Empty, Program = string.Empty;
            DateTime Last_active;

            // Rows are read from last to first, so with rows sorted by descending active time the
            // oldest are processed first.
            for (int c = TotElem; c >= 0; c--)
            {
                dr = tbdati.Rows[c];

                Hash = DAL.GetLong(dr["HASH"]);
                Exec = DAL.GetLong(dr["EXECUTIONS"]);
                Sql = DAL.GetString(dr["SQL_FULLTEXT"]);
                Program = DAL.GetString(dr["OBJECT_NAME"]);
                Last_active = (DateTime)dr["LAST_ACTIVE_TIME"];

                Add(Hash, Exec, Sql, Program, Last_active, ignoraCompletata);
            }


            PostAdd(ignoraCompletata);
        }

        protected void PreAdd()
        {
            foreach (AuditElement el in this.buffer)
            {
                el.modificato = false;
            }
        }
        
        protected void Add(long hash, long totExec, string sql, string program, DateTime last_active, bool ignoreCompletata)
        {
            //leggo EL avente indice id
            AuditElement el = GetElement(hash);

            if (el == null) //se non esiste EL lo aggiungo al buffer
            {
                el = new AuditElement(hash, totExec, sql, program, last_active);
                this.buffer.Add(el);

                if (this.Audit != null)
                {
                    this.Audit(this, new AuditElementEventArgs(el, AuditElementType.catturata));
                }
            }
            else //se EL esiste
            {
                // The elapsed seconds are taken from the previous Active value, before it is
                // overwritten just below.
                double secondiTrascorsi = (el.Active - el.Captured).TotalSeconds; //secondi trascorsi tra inizio (captured) e fine (active)

                //aggiorna il last active time
                el.Active = last_active;

                //rispetto al totale esecuzioni modificato
                if (el.TotExec != totExec)
                {
                    //se EL è cambiato genero evento con enum completata
                    if ((!ignoreCompletata) && (secondiTrascorsi > 0) && (this.Audit != null))
                    {
                        this.Audit(this, new AuditElementEventArgs(el, AuditElementType.completata, secondiTrascorsi));
                    }


                    long diff;

                    // For example, with a stored count of 5 and a new count of 8, the difference
                    // is 3; the element then restarts its interval with Captured set to the new
                    // Active time.
                    diff = totExec - el.TotExec;
                    el.Captured = el.Active;
                    el.TotExec = totExec;
                    el.Sql = sql;
                    el.Program = program;

                    if (this.Audit != null)
                    {
                        this.Audit(this, new AuditElementEventArgs(el, AuditElementType.rieseguita, diff));
                    }
                }
            }
        } //Add
        
        protected void PostAdd(bool ignoreAudit)
        {
            int totElem = this.buffer.Count - 1;

            // The loop runs backwards so that RemoveAt does not shift the indexes still to be
            // visited.
            for (int c = totElem; c >= 0; c--)
            {
                //controllo che non sia stato modificato, in quanto modificati rimangono
                if (this.buffer[c].modificato == false) // elemento non modificato !
                {
                    //genero evento con enum completata
                    this.buffer[c].Completed = this.buffer[c].Active;

                    if (!ignoreAudit && (this.Audit != null))
                    {
                        // The reported duration is the time from Captured to Active, which is
                        // copied into Completed just above.
                        this.Audit(this, new AuditElementEventArgs(this.buffer[c], AuditElementType.completata, (this.buffer[c].Completed - this.buffer[c].Captured).TotalSeconds));
                    }

                    this.buffer.RemoveAt(c);
                }
            }
        }
        private AuditElement GetElement(long hash)
        {
            AuditElement el = null;

            IEnumerable<AuditElement> query = from p in this.buffer
                   where (p.Hash == hash)
                   select p;

            if (query != null)
            {
                if (query.Count<AuditElement>() > 0)
                {
                    el = query.First<AuditElement>();
                }
            }

            return el;
        }
    }
}
