/*
 * Event data that pairs an AuditElement with an AuditElementType and an optional value of any
 * type; the constructor fills all three, and each can be replaced later through its property.
 */
using System;

namespace OracleProfiler.Types
{
    public class AuditElementEventArgs : EventArgs
    {
        AuditElement item;
        AuditElementType tipo;
        object valore;

        public object Valore
        {
            get {return valore;}
            set { valore = value; }
        }

        public AuditElementType Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
        
        public AuditElement Item
        {
            get { return item; }
            set { item = value; }
        }

        public AuditElementEventArgs(AuditElement item, AuditElementType tipo, object valore)
        {
            this.item = item;
            this.tipo = tipo;
            this.valore = valore;
        }
        /// <summary>
        /// Leaves Valore null, for events that carry only an item and a type.
        /// </summary>
        public AuditElementEventArgs(AuditElement item, AuditElementType tipo)
            : this(item,tipo,null)
        {}
    }
}
