using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace OracleProfiler.Code
{
    /// <summary>
    /// Stampa di una tabella o di un testo: righe di testo a passo fisso, divise in pagine
    /// </summary>
    class PrinterHelper
    {
        #region variabili
        private List<string> righe = new List<string>();
        private int rigaCorrente = 0;
        private Font carattere = new Font(FontFamily.GenericMonospace, 8F);
        private PrintDocument documento = new PrintDocument();
        #endregion

        #region costruttori
        /// <summary>
        /// Una riga di intestazione con i nomi delle colonne, poi una riga per record
        /// </summary>
        public PrinterHelper(DataTable tb)
        {
            int[] larghezze = new int[tb.Columns.Count];
            for (int j = 0; j < tb.Columns.Count; j++)
            {
                larghezze[j] = tb.Columns[j].Caption.Length;
                foreach (DataRow r in tb.Rows)
                    larghezze[j] = Math.Max(larghezze[j], GetValore(r[j]).Length);
            }
            string[] testata = new string[tb.Columns.Count];
            for (int j = 0; j < tb.Columns.Count; j++)
                testata[j] = tb.Columns[j].Caption.PadRight(larghezze[j]);
            righe.Add(string.Join(" ", testata));
            righe.Add(new string('-', righe[0].Length));
            foreach (DataRow r in tb.Rows)
            {
                string[] campi = new string[tb.Columns.Count];
                for (int j = 0; j < tb.Columns.Count; j++)
                    campi[j] = GetValore(r[j]).PadRight(larghezze[j]);
                righe.Add(string.Join(" ", campi));
            }
            Inizializza();
        }

        public PrinterHelper(string testo)
        {
            righe.AddRange(testo.Replace("\r\n", "\n").Split('\n'));
            Inizializza();
        }
        #endregion

        #region proprieta'
        /// <summary>
        /// Titolo stampato in testa a ogni pagina
        /// </summary>
        public string TitlePagina { get; set; }

        public PrintDocument Document
        {
            get { return documento; }
        }
        #endregion

        #region stampa
        private void Inizializza()
        {
            documento.BeginPrint += new PrintEventHandler(documento_BeginPrint);
            documento.PrintPage += new PrintPageEventHandler(documento_PrintPage);
        }

        private void documento_BeginPrint(object sender, PrintEventArgs e)
        {
            // Anteprima e stampa ripartono dalla prima riga
            rigaCorrente = 0;
        }

        private void documento_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF area = e.MarginBounds;
            // La grafica della stampante di Mono disegna in punti (1/72 di pollice) qualunque unita' riporti: la stampa lavora in punti;
            // l'anteprima resta in centesimi di pollice, perche' su una bitmap Mono non applica PageUnit al testo
            if (!documento.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                area = new RectangleF(area.X * 0.72F, area.Y * 0.72F, area.Width * 0.72F, area.Height * 0.72F);
            }
            float y = area.Top;
            if (!string.IsNullOrEmpty(TitlePagina))
            {
                Font titolo = new Font(carattere, FontStyle.Bold);
                e.Graphics.DrawString(TitlePagina, titolo, Brushes.Black, area.Left, y);
                y += titolo.GetHeight(e.Graphics) * 2;
            }
            // Le righe lunghe vanno a capo dentro i margini
            while (rigaCorrente < righe.Count)
            {
                string riga = righe[rigaCorrente];
                SizeF dim = e.Graphics.MeasureString(riga.Length > 0 ? riga : " ", carattere, (int)area.Width);
                if (y + dim.Height > area.Bottom && y > area.Top)
                    break;
                e.Graphics.DrawString(riga, carattere, Brushes.Black, new RectangleF(area.Left, y, area.Width, area.Bottom - y));
                y += dim.Height;
                rigaCorrente++;
            }
            e.HasMorePages = rigaCorrente < righe.Count;
        }

        private static string GetValore(object valore)
        {
            return Convert.IsDBNull(valore) ? string.Empty : valore.ToString();
        }
        #endregion
    }
}
