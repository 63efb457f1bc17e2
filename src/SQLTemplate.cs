/*
 * Builds starter Oracle DDL text for new database objects. Each static method fills a fixed
 * template whose lines are separated by "\n", calling string.Replace on its angle-bracket tokens,
 * which replaces every occurrence. Every method substitutes "<owner>" and "<name>", and the index
 * and primary key methods also substitute "<table>". Tokens a method does not substitute are
 * returned as written.
 */
using System;

namespace OracleProfiler
{
    class SQLTemplate
    {
        /// <summary>
        /// For example, owner "HR" and name "ADD_JOB" give "CREATE OR REPLACE PROCEDURE
        /// HR.ADD_JOB", followed by an IN and an OUT parameter, one variable and an empty BEGIN ...
        /// END; body.
        /// </summary>
        public static string GetNewProcedure(string owner, string name)
        {
            string full = "CREATE OR REPLACE PROCEDURE <owner>.<name>\n (   \n    --add parameters\n    param1 IN VARCHAR2, \n    param2 OUT VARCHAR2 \n) \nIS \n-- declare variables\nvar1 NUMBER; \nBEGIN \n   -- write your code \nEND; \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// Function with one number parameter whose body returns var1, which starts at 1.
        /// </summary>
        public static string GetNewFunction(string owner, string name)
        {
            string full = "CREATE OR REPLACE FUNCTION <owner>.<name> \n( \n--add parameters \nparam1 number \n)  \nRETURN NUMBER  \nIS \n-- declare variables \nvar1 NUMBER := 1; \nBEGIN \n   -- write your code \n   RETURN var1; \nEND; \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// Returns the package specification and its body in one text, separated by a blank line;
        /// both get the same owner and name, and the function and procedure declared in the
        /// specification are defined in the body with matching signatures.
        /// </summary>
        public static string GetNewPackage(string owner, string name)
        {
            string full = "CREATE OR REPLACE PACKAGE <owner>.<name> AS \n--functions and procedures to be made public \n  FUNCTION MyFunction(Param1 IN NUMBER) RETURN NUMBER; \n  PROCEDURE MyProcedure(Param1 IN NUMBER); \nEND; \n\nCREATE OR REPLACE PACKAGE BODY <owner>.<name> AS \n  --definition of body functions and procedures \n  FUNCTION MyFunction(Param1 IN NUMBER) RETURN NUMBER \n  AS \n  begin \n    return Param1; \n  end; \n     PROCEDURE MyProcedure(Param1 IN NUMBER) \n  is \n  begin \n    null; \n  end; \nEND; \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// Because Replace covers every occurrence, name appears in CREATE TABLE, in ALTER TABLE
        /// and in the constraint; for example, name "EMP" gives the constraint "PK_EMP".
        /// </summary>
        public static string GetNewTable(string owner, string name)
        {
            string full = "CREATE TABLE <owner>.<name> \n( \n   --Replace the fields with your fields \n  field1  NUMBER                                NOT NULL, \n  field2  VARCHAR2(128)                         NOT NULL, \n  filed3  DATE \n) \n-- add primary key \nALTER TABLE <owner>.<name> ADD ( \n  CONSTRAINT PK_<name> \n PRIMARY KEY \n (field1)) \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// Builds a unique index named name on tabella plus an ALTER TABLE that adds a primary key
        /// constraint with the same name; "&lt;owner&gt;.&lt;table&gt;" appears twice and both
        /// occurrences get owner and tabella.
        /// </summary>
        public static string GetNewPrimaryKey(string owner, string name, string tabella)
        {
            string full = "CREATE UNIQUE INDEX <owner>.<name> ON <owner>.<table> \n( \n--Replace the field with your field \nfield1 \n) \nALTER TABLE <owner>.<table> \n  ADD CONSTRAINT <name> \n  PRIMARY KEY ( \n    --Replace the field with your field \n    field1 \n    ) \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            full = full.Replace("<table>", tabella);
            return full;
        }
        public static string GetNewUniqueIndex(string owner, string name, string tabella)
        {
            string full = "CREATE UNIQUE INDEX <owner>.<name> ON <owner>.<table> \n( \n--Replace the field with your field \nfield1 \n) \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            full = full.Replace("<table>", tabella);
            return full;
        }
        /// <summary>
        /// Same shape as GetNewUniqueIndex, without UNIQUE.
        /// </summary>
        public static string GetNewIndex(string owner, string name, string tabella)
        {
            string full = "CREATE INDEX <owner>.<name> ON <owner>.<table> \n( \n--Replace the field with your field \nfield1 \n) \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            full = full.Replace("<table>", tabella);
            return full;
        }
        public static string GetNewView(string owner, string name)
        {
            string full = "CREATE OR REPLACE VIEW <owner>.<name> \nAS \nSELECT   \n--indicate your field \nFROM -- indicate your table \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        public static string GetNewSequence(string owner, string name)
        {
            // Sequence starting at 1 with step 1, bounded by the MINVALUE and MAXVALUE written in
            // the template, with no caching, cycling or ordering.
            string full = "CREATE SEQUENCE <owner>.<name> \nSTART WITH 1 \nINCREMENT BY 1 \nMINVALUE 1 \nMAXVALUE 1000000000 \nNOCACHE \nNOCYCLE \nNOORDER \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// Row-level BEFORE INSERT trigger with a DECLARE section; only owner and name are
        /// substituted, so the ON clause keeps its "&lt;table&gt;" token.
        /// </summary>
        public static string GetNewTrigger(string owner, string name)
        {
            string full = "CREATE OR REPLACE TRIGGER <owner>.<name> \nBEFORE INSERT \nON <owner>.<table>  \nREFERENCING NEW AS n OLD AS o \nFOR EACH ROW \nDECLARE \n--indicate your variables idx NUMBER; \nBEGIN \n   --write you code \nEND; \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// Public synonym; owner is placed only in front of the "&lt;object&gt;" token.
        /// </summary>
        public static string GetNewSynonyms(string owner, string name)
        {
            string full = "CREATE PUBLIC SYNONYM <name>  \nFOR <owner>.<object> ";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// owner prefixes both tables and the constraint name, while the table tokens keep their
        /// written form.
        /// </summary>
        public static string GetNewForeignKey(string owner, string name)
        {
            string full = "ALTER TABLE <owner>.<table1> ADD  \nCONSTRAINT <owner>.<name> \n FOREIGN KEY ( \n --indicate your field \n ) \n REFERENCES <owner>.<table2> ( \n --indicate your field \n  ) \n ENABLE \n VALIDATE \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
        /// <summary>
        /// The template has no "&lt;owner&gt;" token, so only name changes; the user, password and
        /// TNS tokens are returned as written.
        /// </summary>
        public static string GetNewDBLink(string owner, string name)
        {
            string full = "create database link <name> \nconnect to <user> \nidentified by \"<password>\" \nusing '<tns_name>' \n";
            full = full.Replace("<owner>", owner);
            full = full.Replace("<name>", name);
            return full;
        }
    }
}
