namespace FriendIn_WEBAPI_FYPProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    /// <summary>
    /// Registers SQLite, standing in for SQL Server; EF finds this class beside the context.
    /// </summary>
    public class CheckInDBConfiguration : DbConfiguration
    {
        public CheckInDBConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
