using System.Data;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// What the table classes work on: the DataSet their tables are loaded into and the database
    /// access. A value type: forms keep it in a field without creating it, set its members and
    /// pass it by ref.
    /// </summary>
    public struct DBConnect_Value
    {
        public DataSet DBDataset;
        public DBMethods DBConnect;
    }
}
