/*
 * Plain data holder: four strings that default to empty, plus a DataTable that stays null until
 * assigned.
 */
using System;
using System.Data;

namespace OracleProfiler
{
    class InfoObjectExplorer
    {
        public String Owner = String.Empty;
        public String Type = String.Empty;
        public String Parent = String.Empty;
        public String Name = String.Empty;
        public DataTable ds;
    }
}
