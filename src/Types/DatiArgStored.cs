/*
 * A plain holder of five string properties, each backed by a field set to an empty string, so an
 * unset property reads as "" rather than null; the setters store any value without checks.
 */
namespace OracleProfiler.Types
{
    public class DatiArgStored
    {
        public DatiArgStored()
        {
        }

        private string nome = string.Empty;
        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }
        private string tipo = string.Empty;
        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
        private string direz = string.Empty;
        public string Direz
        {
            get { return direz; }
            set { direz = value; }
        }
        private string value = string.Empty;
        public string Value
        {
            get { return value; }
            // The field shares its name with the setter's implicit parameter, so "this." is needed
            // to assign the field rather than the parameter to itself.
            set { this.value = value; }
        }
        private string posizione = string.Empty;
        public string Posizione
        {
            get { return posizione; }
            set { posizione = value; }
        }
    }
}
