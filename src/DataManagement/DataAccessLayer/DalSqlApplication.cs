namespace SG2008.DataManagement.DataAccessLayer
{
    /// <summary>
    /// Descendents of this class are expected to make all data access to classes in SQL
    /// </summary>
    public class DalSqlApplication : DalSqlBase
    {
    }
}
