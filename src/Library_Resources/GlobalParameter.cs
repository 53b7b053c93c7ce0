using System.Configuration;

namespace SolvoRio.Library_Resources
{
    public static class GlobalParameter
    {
        /// <summary>The branch code of this office (App.config appSettings "BranchID").</summary>
        public static string BranchID => ConfigurationManager.AppSettings["BranchID"];
    }
}
