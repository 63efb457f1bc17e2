/*
 * Reads and writes whole files as byte arrays, with string wrappers that pick the encoding: UTF-16
 * little-endian with a leading byte-order mark, or UTF-8 without one. SetContenuto creates or
 * truncates the file and writes the buffer in one call, and GetContenuto reads the whole file into
 * a buffer sized from the stream length. Both close the stream in finally and ignore errors raised
 * while closing, while errors from opening, writing or reading reach the caller.
 */
using System.Text;
using System.IO;

namespace OracleProfiler
{
    class FileHelper
    {
        /// <summary>
        /// Decodes with UTF-16 little-endian and drops the byte-order mark, matching
        /// SetContenutoString, so a file written by this helper reads back unchanged.
        /// </summary>
        public static string GetContenutoString(string filename)
        {
            byte[] contenuto = GetContenuto(filename);
            return System.Text.Encoding.Unicode.GetString(contenuto).TrimStart('\uFEFF');
        }

        public static void SetContenutoString(string filename, string contenuto)
        {
            // The BOM character is encoded along with the text, so the file starts with the bytes
            // FF FE.
            byte[] buffer = System.Text.Encoding.Unicode.GetBytes("\uFEFF" + contenuto);
            SetContenuto(filename,buffer);
        }

        public static void SetContenutoStringUTF8(string filename, string contenuto)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(contenuto);
            SetContenuto(filename, buffer);
        }

        private static void SetContenuto(string filename, byte[] buffer)
        {
            Stream s = null;
            try
            {
                // FileMode.Create truncates an existing file, so none of its old content survives
                // past the new buffer.
                s = new FileStream(filename, FileMode.Create, FileAccess.Write);
                s.Write(buffer, 0, buffer.Length);
                s.Flush();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (s != null)
                {
                    try
                    {
                        s.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        private static byte[] GetContenuto(string filename)
        {
            Stream s = null;
            byte[] buffer = null;
            try
            {
                s = new FileStream(filename, FileMode.Open, FileAccess.Read);
                // An empty file gives an empty array here.
                buffer = new byte[s.Length];
                s.Read(buffer, 0, (int)s.Length);

            }
            catch
            {
                throw;
            }
            finally
            {
                if (s != null)
                {
                    try
                    {
                        s.Close();
                    }
                    catch
                    {
                    }
                }
            }

            return buffer;
        }

    }
}
