/*
 * Holds one captured SQL statement record and tracks whether it has changed. The record has a
 * hash, an execution total, the SQL text, a program and three timestamps. Each public setter
 * stores its value and sets the public modificato flag, so code holding the object can test that
 * flag to see whether any property was written. Nothing shown here clears the flag.
 */
using System;

namespace OracleProfiler.Types
{
    public class AuditElement
    {
        /// <summary>
        /// Dirty flag set by every property setter and by the constructor, so a newly built
        /// instance already reports true.
        /// </summary>
        public bool modificato = false;

        //Metodo di accesso per Hash
        private long hash;
        public long Hash
        {
            get
            {
                return hash;
            }
            set
            {
                hash = value;
                modificato = true;
            }
        }

        //Metodo di accesso per totExec
        private long totExec;
        public long TotExec
        {
            get
            {
                return totExec;
            }
            set
            {
                totExec = value;
                modificato = true;
            }
        }

        //Metodo di accesso per Sql
        private string sql;
        public string Sql
        {
            get
            {
                return sql;
            }
            set
            {
                sql = value;
                modificato = true;
            }
        }

        //Metodo di accesso per program
        private string program;
        public string Program
        {
            get
            {
                return program;
            }
            set
            {
                program = value;
                modificato = true;
            }
        }

        //Metodo di accesso per captured
        private DateTime captured;
        public DateTime Captured
        {
            get
            {
                return captured;
            }
            set
            {
                captured = value;
                modificato = true;
            }
        }

        //Metodo di accesso per active
        private DateTime active;
        public DateTime Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
                modificato = true;
            }
        }

        //Metodo di accesso per completed
        private DateTime completed;
        /// <summary>
        /// The constructor never assigns Completed, so it stays DateTime.MinValue until this setter
        /// is used.
        /// </summary>
        public DateTime Completed
        {
            get
            {
                return completed;
            }
            set
            {
                completed = value;
                modificato = true;
            }
        }

        //Costruttore
        public AuditElement(long hash, long totExec, string sql, string program, DateTime last_active)
        {
            // These assignments go to the backing fields directly, bypassing the setters, which is
            // why modificato is set explicitly at the end.
            this.hash = hash;
            this.totExec = totExec;
            this.sql = sql;
            this.program = program;
            // Captured and Active both start from last_active, so they are equal until either
            // setter changes one of them.
            this.captured = last_active;
            this.active = captured;

            this.modificato = true;
        }
    }
}
