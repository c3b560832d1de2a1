namespace SG2008.DataManagement.BusinessObjectLayer
{
    /// <summary>
    /// Base class of the business objects; each one keeps its own DAL object.
    /// </summary>
    public class Bol
    {
    }
}
