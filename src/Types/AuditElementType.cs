/*
 * Lists three states for an audit element, with implicit values 0, 1 and 2.
 */
namespace OracleProfiler.Types
{
    public enum AuditElementType
    {
        catturata,
        rieseguita,
        completata,
    }
}
