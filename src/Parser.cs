/*
 * Formats Oracle SQL and PL/SQL text into an indented layout with one clause per line, classifies
 * a statement by its first keyword, and can split a query into its main body plus named
 * subqueries. Each public entry point first flattens the text with RimuoveReturnTab, so that
 * outside comments only spaces remain. The private FormattaSql then walks the text one character
 * at a time, building words that PushParola hands to ElaboraParola. ElaboraParola reacts to
 * keywords by rewriting the instance fields ACAPO, ACAPO_SELECT, ACAPO_DECLARE, begin and
 * VIRGOLA_ACAPO, so one Parser carries layout state from one word to the next. Parenthesized
 * content is formatted by a fresh Parser, and that Parser's isQuery flag tells the caller whether
 * it held a subquery or only function arguments.
 */
using System;
using System.Collections.Generic;

namespace OracleProfiler
{
    internal class Parser
    {
        #region Tipologia
        /// <summary>
        /// Kinds returned by GetTipoQuery; Sconosciuta covers an empty string and any first word
        /// not listed in its switch.
        /// </summary>
        public enum TipoQuery
        {
            Select,
            Update,
            Delete,
            Insert,
            DDL,
            Script,
            Sconosciuta
        }
        #endregion

        const Char SPACE = ' ';
        /// <summary>
        /// ScomponiSql uses this format twice: for the "(SUB_QUERY_n)" placeholder written in place
        /// of a subquery, and for the header above that subquery's own formatted text, so both show
        /// the same name.
        /// </summary>
        private const string NAMEFORMAT_SUBQUERY = "SUB_QUERY_{0}";

        /// <summary>
        /// Newline plus the current indentation, appended wherever the formatter breaks a line;
        /// ElaboraParola adds one TAB to it after SELECT, UPDATE, DELETE or DECLARE and sets it
        /// back on ';' and in script blocks.
        /// </summary>
        private string ACAPO = "\r\n";

        /// <summary>
        /// Value of ACAPO saved when SELECT, UPDATE or DELETE is met: the outer level where FROM,
        /// WHERE, ORDER and similar keywords start their line, and the level ACAPO returns to after
        /// the ';' that ends the query.
        /// </summary>
        private string ACAPO_SELECT = "\r\n";
        /// <summary>
        /// Value of ACAPO saved on DECLARE; BEGIN and END; lines inside a script are indented from
        /// this base.
        /// </summary>
        private string ACAPO_DECLARE = "\r\n";
        public const Char TAB = '\t';

        /// <summary>
        /// Depth of open PL/SQL blocks in a script: DECLARE sets it to 1, each BEGIN adds one and
        /// each END; takes one away; CalcolaTabBlocco turns it into begin - 1 tabs.
        /// </summary>
        int begin = 0;
        /// <summary>
        /// True from SELECT, UPDATE or DELETE until FROM, so each comma in the select list ends the
        /// line and every column lands on its own indented line.
        /// </summary>
        private bool VIRGOLA_ACAPO = false;

        /// <summary>
        /// Counter behind the SUB_QUERY_n placeholders; ResetField leaves it untouched, so on the
        /// Parser reused by ScomponiSql the numbering keeps rising through nested levels and stays
        /// in step with the header counter there.
        /// </summary>
        private int CountSubQuery = 0;
        /// <summary>
        /// Set by ElaboraParola when a SELECT, UPDATE or DELETE word is met and cleared by a word
        /// ending in ';'; the parent formatter reads it on its child Parser to tell a subquery
        /// apart from function arguments.
        /// </summary>
        public bool isQuery = false;
        /// <summary>
        /// Set on DECLARE; from then on BEGIN and END; are laid out as indented blocks instead of
        /// being handled as plain words.
        /// </summary>
        public bool isScript = false;

        
        #region Metodi Pubblici

        /// <summary>
        /// Gets the statement kind from the first word, after comments are removed and returns,
        /// tabs and outer spaces are reduced. For example, "-- note\r\nselect * from t": the
        /// comment becomes "\r\n", RimuoveReturnTab turns that into one space, Trim drops it, and
        /// the first word "select" gives Select. An empty string gives Sconosciuta without any
        /// parsing.
        /// </summary>
        public static TipoQuery GetTipoQuery(string sql)
        {
            TipoQuery t = TipoQuery.Sconosciuta;
            if (sql.Length > 0)
            {
                Parser p = new Parser();
                string r = p.RimuoveCommenti(sql);
                r = p.RimuoveReturnTab(r).Trim();
                // Splitting on single spaces is enough here: returns and tabs are already spaces
                // and Trim removed the leading ones, so parole[0] is the first keyword.
                string[] parole = r.Split(new Char[] {SPACE});
                switch (parole[0].ToUpper())
                {
                    case "SELECT":
                        t = TipoQuery.Select;
                        break;
                    case "UPDATE":
                        t = TipoQuery.Update;
                        break;
                    case "INSERT":
                        t = TipoQuery.Insert;
                        break;
                    case "DELETE":
                        t = TipoQuery.Delete;
                        break;
                    case "CREATE":
                        t = TipoQuery.DDL;
                        break;
                    case "DROP":
                        t = TipoQuery.DDL;
                        break;
                    case "BEGIN":
                        t = TipoQuery.Script;
                        break;
                    case "DECLARE":
                        t = TipoQuery.Script;
                        break;
                    case "SET":
                        t = TipoQuery.Script;
                        break;
                    default:
                        t = TipoQuery.Sconosciuta;
                        break;
                }
            }
            return t;
        }

        /// <summary>
        /// Formats the whole text with subqueries kept in place on their own indented lines rather
        /// than extracted, starting from the default "\r\n" line break.
        /// </summary>
        public static string FormattaSql(string sql)
        {
            Parser p = new Parser();
            sql = p.RimuoveReturnTab(sql);
            return p.FormattaSql(p.ACAPO, sql);
        }

        public string RimuoveCommenti(string sql)
        {
            string ret = string.Empty;
            bool commentoLine = false;
            bool commentoAst = false;
            for (int i = 0; i < sql.Length; i++)
            {
                if (!commentoLine && !commentoAst && isCoppiaCaratteri(sql, i, '-', '-'))
                {
                    commentoLine = true;
                }
                if (!commentoLine && !commentoAst && isCoppiaCaratteri(sql, i, '/', '*'))
                {
                    commentoAst = true;
                }
                if (commentoLine)
                {
                    if (IsReturn(sql[i])) 
                    { 
                        // A line comment ends only at the last character of a run of returns, or
                        // at the end of the text, so "\r\n" or several blank lines after it give a
                        // single ACAPO.
                        if ((i + 1 < sql.Length && !IsReturn(sql[i + 1])) || (i+1==sql.Length))
                        {
                            commentoLine = false; 
                            ret += ACAPO; 
                        }
                    }
                } 
                else if (commentoAst)
                {
                    if (isCoppiaCaratteri(sql, i, '*', '/'))
                    {
                        commentoAst = false;
                        i++;
                    }
                }
                else
                {
                    ret += sql[i];
                }
            }
            return ret;
        }

        public static string GetSeparator()
        {
            // A line of 70 dashes followed by "\r\n", printed above and below each subquery name
            // in ScomponiSql.
            return GetSeparator('-', 70) + "\r\n";
        }

        /// <summary>
        /// Formats the main query with each subquery replaced by a placeholder, then formats the
        /// collected subqueries level by level, printing separator, name, separator and text for
        /// each. Deeper subqueries go into newSubquery for the next round, until none are left.
        /// CountSubQuery and i count in the same order of discovery, so headers match placeholders.
        /// For example, subqueries A and B where A holds C: the main text shows SUB_QUERY_1 and
        /// SUB_QUERY_2, and the text of 1 shows SUB_QUERY_3.
        /// </summary>
        public static string ScomponiSql(string sql)
        {
            string ret = string.Empty;
            List<string> lstSubquery = new List<string>();
            Parser p = new Parser();
            sql = p.RimuoveReturnTab(sql);
            ret += string.Format("{0}{1}", p.FormattaSql(p.ACAPO, sql, true, lstSubquery), p.ACAPO_SELECT);
            int i = 0;
            while (lstSubquery.Count > 0)
            {
                List<string> newSubquery = new List<string>();
                foreach (string sq in lstSubquery)
                {
                    // Restores layout state before each subquery, so indentation and block depth
                    // left by the previous one do not carry over.
                    p.ResetField();
                    ret += GetSeparator();
                    ret += String.Format(NAMEFORMAT_SUBQUERY, ++i) + p.ACAPO;
                    ret += GetSeparator();
                    // The collected text was already laid out by a child Parser; flattening it
                    // again lets this pass format it afresh and pull its own subqueries out into
                    // newSubquery.
                    sql = p.RimuoveReturnTab(sq);
                    ret += string.Format("{0}{1}", p.FormattaSql(p.ACAPO, sql, true, newSubquery), p.ACAPO_SELECT);
                }
                lstSubquery.Clear();
                lstSubquery = newSubquery;
            }
            return ret;
        }

        /// <summary>
        /// Case-insensitive equality used by ElaboraParola for its keyword tests, so "select" and
        /// "SELECT" match.
        /// </summary>
        public static bool Uguale(string a, string b)
        {
            return string.Compare(a, b, true) == 0;
        }

        /// <summary>
        /// Returns c repeated tot times; a tot of zero or less gives an empty string.
        /// </summary>
        public static string GetSeparator(char c, int tot)
        {
            string ret = string.Empty;
            for (int i = 0; i < tot; i++) { ret += c; }
            return ret;
        }

        /// <summary>
        /// Sets the line-break strings, block depth and flags back to their starting values;
        /// CountSubQuery is left as it is.
        /// </summary>
        private void ResetField()
        {
            ACAPO = "\r\n"; ;
            ACAPO_SELECT = "\r\n"; ;
            ACAPO_DECLARE = "\r\n"; ;
            begin = 0;
            VIRGOLA_ACAPO = false;
            isQuery = false;
            isScript = false;
        }

        #endregion

        #region Metodi Privati

        /// <summary>
        /// Formats without collecting subqueries: passing false and a null list keeps every
        /// subquery inline. Used by the static FormattaSql and for the inner text of parentheses.
        /// </summary>
        private string FormattaSql(string acapo, string sql)
        {
            List<string> lstSubquery = null;
            return this.FormattaSql(acapo, sql, false, lstSubquery);
        }

        /// <summary>
        /// Collects ordinary characters into word and hands each finished word to PushParola, which
        /// appends it with the spacing chosen by ElaboraParola. Quotes, parentheses, commas,
        /// comments, spaces and returns end the current word first. When a word was pushed, the
        /// separator ElaboraParola appended is trimmed, so the special character follows the word
        /// directly. Literals, quoted names and comments are copied unchanged. With scompatta true
        /// and a list given, subqueries become placeholders and their text is added to the list.
        /// </summary>
        private string FormattaSql(string acapo, string sql, bool scompatta, List<string> subquery)
        {
            // Each call sets ACAPO to the given base, so a child Parser indents relative to its
            // parent's current level.
            ACAPO = acapo;
            string ret = string.Empty;
            Char c = '\0';
            string word = string.Empty;
            string word_prec = string.Empty;
            int posFine = 0;
            if (sql != null && sql.Trim().Length > 0)
            {
                sql = sql.Trim();
                int lung = sql.Length;
                for (int i = 0; i < lung; i++)
                {
                    c = sql[i];
                    switch(c)
                    {
                        // '\n' is dropped and '\r' emits the line break, so "\r\n" gives one
                        // ACAPO; after RimuoveReturnTab, returns remain only around comments.
                        case '\n':
                            #region return
                            {//nulla
                            }
                            #endregion
                            break;
                        case '\r':
                            #region return
                            {
                                if (PushParola(ref ret, ref word,ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });
                                }
                                ret += ACAPO;
                            }
                            #endregion
                            break;
                        // A space after a pushed word adds nothing, because ElaboraParola already
                        // appended a separator. Otherwise runs of spaces collapse into one, and a
                        // space right after a line break or tab indentation is dropped.
                        case SPACE:
                            #region spazio
                            {
                                // Se e' finita una parola e \r precedentemente e' stato premuto lo spazio lo ignoro
                                if (PushParola(ref ret, ref word, ref word_prec))
                                {//nulla;
                                }
                                else
                                {
                                    // Tolgo l'ultimo spazio e metto quello premuto
                                    if (UltimoPrintable(ret))
                                    {
                                        ret = ret.TrimEnd(new Char[] { SPACE });
                                        ret += c;
                                    }
                                }
                            }
                            #endregion
                            break;
                        case '\'':
                            #region stringa
                            {// Riconosce una stringa              
                                // Segnala che è finita una parola (se c'era)

                                if (PushParola(ref ret, ref word, ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });
                                }
                              
                                // Cerca la fine della stringa
                                posFine = FineStringa(sql, i);
                                // FineStringa treats a doubled quote as part of the literal, so
                                // 'it''s' is copied whole; an unterminated quote falls back to
                                // being an ordinary character of word.
                                if (posFine != -1)
                                {
                                    ret += sql.Substring(i, posFine - i + 1);
                                    i = posFine;
                                    // Le stringhe non le analizzo e non aggiungo nulla alla stringa trovata;
                                }
                                else
                                {
                                    // Non ho trovato la fine quindi concateno il ritorno
                                    word += c;
                                }
                            }
                            #endregion
                            break;
                        case '(':
                            #region apri parentesi
                            {// Riconosce una sub_query o una funzione            
                                // Segnala che è finita una parola (se c'era)
                                Char finePar = ')';
                                if (PushParola(ref ret, ref word, ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });

                                }
                               
                                // Cerco la fine della subquery
                                posFine = GetSubContenuto(sql, i, c, finePar);
                                string ss = null;
                                Parser p2 = null;
                                if (posFine != -1)
                                {// Riconosco una sub_query
                                    // posFine is the matching ')' found by GetSubContenuto, which
                                    // counts nesting and skips string literals.
                                    ss = sql.Substring(i, posFine - i + 1);
                                    // Only non-empty parentheses are parsed: "()" has length 2 and
                                    // becomes part of word, so "f()" ends up as "f" followed
                                    // directly by "()".
                                    if (ss.Length > 2)
                                    {
                                        //Tolgo il primo e l'ultimo carattere.
                                        ss = ss.Substring(1, ss.Length - 2);
                                        p2 = new Parser();
                                        // The inner text is formatted by a separate Parser at the
                                        // current indentation and trimmed; afterwards that
                                        // Parser's isQuery shows whether a SELECT, UPDATE or
                                        // DELETE was met inside.
                                        ss = p2.FormattaSql(ACAPO, ss).Trim();

                                        if (!p2.isQuery)
                                        {// Riconosco una funzione
                                            // Arguments or a plain expression stay on the same
                                            // line; for example, "count( x )" becomes "count(x)".
                                            ret += c + ss + finePar;
                                        }
                                        else
                                        {
                                            // Aggiungo il risultato alla stringa
                                            if (scompatta && subquery != null)
                                            {
                                                // The placeholder number comes from this Parser's
                                                // CountSubQuery, and the formatted subquery text is
                                                // added to the caller's list in the same order.
                                                subquery.Add(ss);
                                                ret += c + String.Format(NAMEFORMAT_SUBQUERY, ++CountSubQuery) + finePar;
                                            }
                                            else
                                            {
                                                // Inline subquery: it starts on the line after the
                                                // '(' at the current indentation, and the ')' goes
                                                // on a line of its own.
                                                ret += c + ACAPO + ss + ACAPO + finePar;
                                            }
                                        }
                                        // Aggiorno la lettura
                                        i = posFine;
                                        p2 = null;
                                    }
                                    else
                                    {//Parentesi vuote
                                        word += c;
                                    }
                                }
                                else
                                {
                                    // Non ho trovato la fine quindi concateno la parentesi
                                    word += c;
                                }

                            }
                            #endregion
                            break;
                        case '"':
                            #region doppi apici
                            {// Riconosce una stringa              
                                // Segnala che è finita una parola (se c'era)

                                if (PushParola(ref ret, ref word, ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });

                                }

                                // Cerca la fine della stringa
                                posFine = GetSubContenuto(sql, i, c,c);
                                // Double quotes mark a quoted name; with equal delimiters
                                // GetSubContenuto stops at the next '"' without counting nesting
                                // or skipping literals, and the name is copied as written.
                                if (posFine != -1)
                                {
                                    ret += sql.Substring(i, posFine - i + 1);
                                    i = posFine;
                                    // Le stringhe non le analizzo e non aggiungo nulla alla stringa trovata;
                                }
                                else
                                {
                                    // Non ho trovato la fine quindi concateno la virgoletta
                                    word += c;
                                }

                            }
                            #endregion
                            break;
                        case ',':
                            #region virgola
                            {
                                if (PushParola(ref ret, ref word, ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });
                                }
                                // Inside a select list the comma ends the line, but only when
                                // something printable comes before it, so no second break follows
                                // an existing break or indentation.
                                if (VIRGOLA_ACAPO && UltimoPrintable(ret))
                                {
                                    ret += c + ACAPO;
                                }
                                else
                                {
                                    ret += c;
                                }
                               
                            }
                            #endregion
                            break;
                        case '-':
                            #region commento -
                            {
                                // Flushing before '-' turns "a-b" into the word "a" plus the word
                                // "-b"; because the separator after "a" is trimmed, the two stay
                                // joined.
                                if (PushParola(ref ret, ref word, ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });

                                }
                                // Riconosco il commento
                                if (i + 1 < lung && sql[i + 1] == c)
                                {
                                    // fineRiga is counted from i + 1, so Substring(i, fineRiga +
                                    // 1) copies the comment up to but not including '\r' and i
                                    // lands just before it; the '\r' case then emits ACAPO. For
                                    // example, "--ab\r" at 0 gives fineRiga 3, copies "--ab" and
                                    // leaves i at 3.
                                    int fineRiga = sql.Substring(i + 1).IndexOf('\r');
                                    if (fineRiga != -1)
                                    {
                                        ret += sql.Substring(i, fineRiga + 1);
                                        i += fineRiga;
                                    }
                                    else
                                    {
                                        // A comment that runs to the end of the text is copied
                                        // whole, and i moves to the last index, which ends the
                                        // loop.
                                        ret += sql.Substring(i);
                                        i += sql.Substring(i).Length - 1;
                                    }
                                }
                                else
                                {
                                    // Non ho trovato la fine quindi concateno
                                    // il ritorno
                                    word += c;
                                }
                            }

                            #endregion
                            break;
                        case '/':
                            #region commento /
                            {
                                if (PushParola(ref ret, ref word, ref word_prec))
                                {
                                    ret = ret.TrimEnd(new char[] { SPACE });

                                }

                                // Riconosco il commento
                                if (i + 1 < lung && sql[i + 1] == '*')
                                {
                                    // The search starts after the '*' at i + 1 and returns the
                                    // index of the closing '/', so the whole comment is copied
                                    // verbatim; an unclosed comment takes the rest of the text.
                                    posFine = FineCommento(sql, i + 1, '*', '/');
                                    if (posFine != -1)
                                    {
                                        ret += sql.Substring(i, posFine - i + 1);
                                        i = posFine;
                                    }
                                    else
                                    {
                                        ret += sql.Substring(i);
                                        i += sql.Substring(i).Length - 1;
                                    }
                                }
                                else
                                {
                                    // Non ho trovato la fine quindi concateno
                                    // il ritorno
                                    word += c;
                                }
                            }

                            #endregion
                            break;
                        default:
                            #region default
                            {// Non riconosco lo carattere speciale quindi aggiungo il 
                            // carattere e concateno la parola
                            word += c;
                            }
                            #endregion
                            break;
                    }

                }
            }
            
            // Flushes the last word and trims the space ElaboraParola added after it, so "x" comes
            // back as "x" and not "x ".
            if (PushParola(ref ret, ref word, ref word_prec))
            {
                ret = ret.TrimEnd(new char[] { SPACE });
            }
            return ret;
        }

        /// <summary>
        /// Outside comments, each return or tab becomes one space, together with the spaces just
        /// before it. Comments are kept: a line comment keeps its text and ends with one ACAPO.
        /// Inside a block comment, a lone '\r' or a lone '\n' becomes ACAPO, while "\r\n" is copied
        /// as it is.
        /// </summary>
        private string RimuoveReturnTab(string sql)
        {
            string r = string.Empty;
            bool commentoRiga = false;
            bool commentoBlocco = false;
            // r.Length right after a return was turned into a space; if a comment starts before
            // anything else is added, ACAPO is inserted first so the comment begins its own line.
            // For example, "select 1\r\n-- c" gives "select 1 \r\n-- c".
            int posReturn = -1;
            for (int i = 0; i < sql.Length;i++ )
            {
                if (!commentoRiga && !commentoBlocco && isCoppiaCaratteri(sql, i, '-', '-'))
                {
                    commentoRiga = true;
                    if (posReturn == r.Length) { r += ACAPO; posReturn = -1; }
                }
                if (!commentoRiga && !commentoBlocco && isCoppiaCaratteri(sql, i, '/', '*'))
                {
                    commentoBlocco = true;
                    if (posReturn == r.Length) { r += ACAPO; posReturn = -1; }
                }
                if (commentoRiga)
                {
                    if (IsReturn(sql[i]))
                    {
                        // Same rule as in RimuoveCommenti: one ACAPO at the end of a run of
                        // returns, or at the end of the text.
                        if ((i + 1 < sql.Length && !IsReturn(sql[i + 1])) || (i + 1 == sql.Length))
                        {
                            r += ACAPO;
                            commentoRiga = false;
                        }
                    }
                    // Returns inside the comment are not copied; the ACAPO above stands for them.
                    if (!IsReturn(sql[i]))
                    {
                        r += sql[i];
                    }
                }
                else if (commentoBlocco)
                {
                    if (isCoppiaCaratteri(sql,i,'*','/'))
                    {
                        r += sql[i++];r += sql[i];
                        commentoBlocco = false;
                    }
                    else if (sql[i] == '\r' && !(isCoppiaCaratteri(sql, i, '\r', '\n')))
                    {
                        // Mac
                        r += ACAPO;
                    }
                    else if (sql[i] == '\n' && i > 0 && sql[i-1] != '\r')
                    {
                        // Unix
                        r += ACAPO;
                    }
                    else
                    {
                        r += sql[i];
                    }
                }
                else if (IsReturn(sql[i]) || sql[i] == TAB)
                {
                    // Trimming before adding one space merges the spaces before a return or tab
                    // into that single space.
                    r = r.TrimEnd(new char[]{SPACE});
                    r += SPACE;
                    if (IsReturn(sql[i])) { posReturn = r.Length; }
                }
                else
                {
                    r += sql[i];
                }
            }
            return r;
        }

        private bool isCoppiaCaratteri(string testo, int pos, char c, char succ)
        {
            // True when testo[pos] is c and a next character exists and is succ; at the last index
            // the length check keeps testo[pos + 1] from being read.
            return (testo[pos] == c && pos + 1 < testo.Length && testo[pos + 1] == succ);
        }

        private bool IsReturn(Char p)
        {
            return (p == '\r' || p == '\n');
        }

        /// <summary>
        /// True when the text is non-empty and its last character is neither a return nor a tab,
        /// meaning the output is not at the start of an indented line; an empty text gives false.
        /// </summary>
        private bool UltimoPrintable(string testo)
        {
            bool ret = false;
            if (testo.Length > 0)
            {
                Char lC = testo[testo.Length - 1];
                ret = !IsReturn(lC) && lC != TAB;
            }
            return ret;
        }
        /// <summary>
        /// Accumula le parole (per indirezione) elaborando la stringa word.
        /// </summary>
        /// <param name="ret">Stringa corrente.</param>
        /// <param name="word">Stringa di cui fare il push.</param>
        /// <returns>Vero se avviene il push.</returns>
        private bool PushParola(ref string ret, ref string word, ref string word_prec)
        {
            bool eseguito = false;
            // An empty word pushes nothing and returns false, so callers trim the trailing
            // separator only when a word was really appended.
            if (word.Length > 0)
            {
                ret = ElaboraParola(word, ret, word_prec);
                word_prec = word;
                word = string.Empty;
                eseguito = true;
            }
            return eseguito;
        }

        /// <summary>
        /// Appends a word with the layout its keyword calls for and updates the layout state. Most
        /// words get a trailing space, while clause keywords start at ACAPO_SELECT and are followed
        /// by ACAPO. For example, "select a from t" on base "\r\n": SELECT gives "select\r\n\t" and
        /// ACAPO becomes "\r\n\t", "a" gives "a ", FROM gives "\r\nfrom\r\n\t", and "t" gives "t ".
        /// </summary>
        private string ElaboraParola(string word, string ret, string word_prec)
        {
            // In a script, BEGIN and END; are handled here and return early, so once DECLARE was
            // seen BEGIN never reaches the JOIN/BEGIN branch below; END is matched only with its
            // ';' attached.
            if (isScript)
            {
                #region elaborazione di uno script
                if (Uguale(word,"BEGIN") || Uguale(word,"END;"))
                {
                    if (Uguale(word, "BEGIN"))
                    {
                        // For example, after DECLARE on base "\r\n" begin is 1, so BEGIN goes on
                        // "\r\n" with no tab, begin becomes 2 and ACAPO becomes "\r\n\t"; the
                        // matching END; brings begin back to 1 and ACAPO back to "\r\n".
                        ret += ACAPO_DECLARE + CalcolaTabBlocco(begin) + word;
                        begin ++;
                    }
                    else
                    {
                        // Decrementing before writing puts END; at the same indentation as its
                        // BEGIN.
                        begin --;
                        ret += ACAPO_DECLARE + CalcolaTabBlocco(begin) + word;
                    }
                    ACAPO = ACAPO_DECLARE + CalcolaTabBlocco(begin);
                    ret += ACAPO;
                    return ret;
                } 
                #endregion
            }
            if (Uguale(word,"DECLARE"))
            {
                #region elaborazione della dichiarazione blocco
                // DECLARE fixes the block base at the current ACAPO, sets the depth to 1 and
                // indents the declarations by one tab.
                isScript = true;
                begin = 1;
                ACAPO_DECLARE = ACAPO;
                ACAPO += TAB;
                ret += word + ACAPO;
                #endregion
            }
            else if (Uguale(word,"SELECT") || 
                Uguale(word,"UPDATE") || 
                Uguale(word,"DELETE"))
            {
                #region elaborazione di una dichiarazione di SELECT
                // The outer level is saved before indenting, so a later FROM or WHERE returns to
                // it; a second SELECT in the same text saves the already indented level and
                // indents once more.
                VIRGOLA_ACAPO = true;
                isQuery = true;
                ACAPO_SELECT = ACAPO;
                ACAPO += TAB;
                ret += (word + ACAPO);
                #endregion
            }
            else if (Uguale(word,"FROM"))
            {
                #region elaborazione di un FROM
                // FROM ends the select list, so commas after it stay inline; ACAPO keeps its tab,
                // so table names and conditions stay indented.
                VIRGOLA_ACAPO = false;
                ret += ACAPO_SELECT + word + ACAPO;
                #endregion
            }
            else if (Uguale(word,"WHERE"))
            {
                #region elaborazione di un WHERE
                ret += ACAPO_SELECT + word + ACAPO;
                #endregion
            }
            else if (Uguale(word,"ORDER") || 
                Uguale(word,"UNION") || 
                Uguale(word,"MINUS") || 
                Uguale(word,"INTERSECT"))
            {
                #region elaborazione di ORDER UNION MINUS INTERSECT
                // These keywords, and HAVING below, start a new line at the outer level and
                // continue on it, for example "\r\norder by x".
                ret += ACAPO_SELECT + word + SPACE;
                #endregion
            }
            else if(Uguale(word,"HAVING"))
            {
                #region elaborazione di un HAVING
                ret += ACAPO_SELECT + word + SPACE;
                #endregion
            }
            else if(Uguale(word,"JOIN") || Uguale(word,"BEGIN"))
            {
                #region elaborazione di un JOIN
                // Reached by JOIN, and by BEGIN only outside a script; the next word goes on a new
                // line at the current indentation.
                ret += word + ACAPO;
                #endregion
            }
            else if (Uguale(word,"INSERT"))
            {
                #region elaborazione di un INSERT
                ret += word + SPACE;
                #endregion
            }
            else if (word[word.Length - 1] == ';')
            {
                #region elaborazione di un ;
                // word is never empty here because PushParola only passes text. A ';' ends the
                // statement: if a query was open, ACAPO goes back to the level saved before it and
                // isQuery is cleared.
                if (isQuery)
                {
                    ACAPO = ACAPO_SELECT;
                }
                isQuery = false;
                ret += ( word + ACAPO);
                #endregion
            }
            else
            {
                // Any other word is followed by one space, which the next special character may
                // trim away.
                ret += (word + SPACE);
            }
            return ret;
        }

        /// <summary>
        /// Calcola il numero di tabulazioni per il ritorno a capo per i blocchi.
        /// </summary>
        /// <param name="begin">Numero attuale di begin aperti.</param>
        /// <returns>Una stringa contenente le tabulazioni.</returns>
        private string CalcolaTabBlocco(int begin)
        {
            string ret = string.Empty;
            // Gives begin - 1 tabs: a depth of 0 or 1 gives none, and 3 gives two.
            for (int i = 1; i < begin; i++) { ret += TAB; }
            return ret;
        }

        /// <summary>
        /// Recupera il contenuto di una determinata subquery di una select.
        /// </summary>
        /// <param name="contenuto">Testo completo.</param>
        /// <param name="posInizio">Posizione del delimitatore iniziale</param>
        /// <param name="DelimIniziale">Delimitatore iniziale.</param>
        /// <param name="DelimFinale">Delimitatore finale.</param>
        /// <returns>Ritorna il punto in cui si trova il delimitatore finale.</returns>
        private static int GetSubContenuto(string contenuto, int posInizio, 
            Char DelimIniziale, Char DelimFinale)
        {
            int ret = -1;
            int lung = contenuto.Length;
            // conta counts open delimiters, starting at 1 for the one at posInizio; the match is
            // the closing delimiter seen while conta is 1.
            int conta = 1;
            Char c = '\0';

            #region Controlli sui parametri
            if (posInizio >= lung)
            {
                throw new ArgumentException("La posizione iniziale non può essere " +
                    "successiva alla lunghezza del contenuto.");
            }
            if (DelimIniziale != contenuto[posInizio])
            {
                throw new ArgumentException("Il delimitatore iniziale " + 
                    "non corrisponde con l'inizio del sub contenuto.");
            }
            #endregion

            for (int i = posInizio + 1; i < contenuto.Length; i++)
            {
                c = contenuto[i];
                // A string literal is skipped whole, so a parenthesis inside it is not counted.
                if (c == '\'' && DelimIniziale != DelimFinale)
                {
                    i = FineStringa(contenuto, i);
                    // FineStringa returns the index of the closing quote and the loop's i++
                    // resumes after it; an unterminated literal ends the search with -1.
                    if (i == -1)
                        break;
                }
                else if (c == DelimIniziale && DelimIniziale != DelimFinale)
                {
                    // Nesting is counted only when the delimiters differ; with '"' on both sides,
                    // the first later '"' closes.
                    conta ++;
                }
                else if (c == DelimFinale)
                {
                    // For example, "(a(b)c)" from 0: conta rises to 2 at index 2, drops to 1 at 4,
                    // and index 6 is returned.
                    if (conta == 1)
                    {
                        ret = i;
                        break;
                    }
                    else
                    {
                        conta --;
                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Returns the index of the quote that closes the literal starting at posInizio, using that
        /// character as the delimiter, or -1 if there is none. A doubled delimiter is an escaped
        /// quote, and mangia skips its second half. For example, "'it''s'" from 0: indexes 3 and 4
        /// form the pair, so the result is 6.
        /// </summary>
        private static int FineStringa(string contenuto, int posInizio)
        {
            int ret = -1;
            int lung = contenuto.Length;
            Char delimitatore ;
            Char c = '\0';
            Char succ = '\0';
            #region Controlli sui parametri
            if (posInizio >= lung)
            {
                throw new ArgumentException("La posizione iniziale non può essere " +
                    "successiva alla lunghezza del contenuto.");
            }
            #endregion
            delimitatore = contenuto[posInizio];
            bool mangia = false;
            for (int i = posInizio + 1; i < contenuto.Length; i++)
            {
                if (!mangia)
                {
                    c = contenuto[i];
                    if (c == delimitatore)
                    {
                        // Guardo se e' una stringa vuota ''
                        if (i + 1 < contenuto.Length)
                        {
                            succ = contenuto[i + 1];
                            if (succ == delimitatore)
                            {
                                mangia = true;
                                continue;
                            }
                        }
                        ret = i;
                        break;
                    }
                }
                else
                {
                    mangia = false;
                }
            }
            return ret;
        }

        private static int FineCommento(string contenuto, int posInizio, char Delimitore, char DelimitoreSucc)
        {
            int ret = -1;
            int lung = contenuto.Length;
            Char c = '\0';
            Char succ = '\0';
            #region Controlli sui parametri
            if (posInizio >= lung)
            {
                throw new ArgumentException("La posizione iniziale non può essere " +
                    "successiva alla lunghezza del contenuto.");
            }
            #endregion

            for (int i = posInizio + 1; i < contenuto.Length; i++)
            {
                c = contenuto[i];
                if (c == Delimitore && i + 1 < contenuto.Length)
                {
                    succ = contenuto[i + 1];

                    if (succ == DelimitoreSucc)
                    {
                        ret = i+1;
                        break;
                    }
                }
            }

            return ret;
        }

        #endregion

    }
}
