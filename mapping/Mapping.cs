/*
 * Builds an Entity Framework model in code, renders it as EDMX in memory, and saves its
 * conceptual, storage and mapping parts as three separate files. The builder states only the
 * required message-to-user and notification-to-user and notification-to-message links, each with
 * its foreign key column. The SQLite connection passed to Build gives the model its storage
 * provider. The output folder comes from args[0].
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Writes CheckInDB.csdl, .ssdl and .msl into the folder it is given, as the EDMX build step would.
    /// </summary>
    public class Mapping
    {
        public static void Main(string[] args)
        {
            // The SQLite provider must be registered before Build, or Build cannot resolve the
            // provider for its in-memory connection.
            DbConfiguration.SetConfiguration(new CheckInDBConfiguration());
            var builder = new DbModelBuilder();
            builder.Entity<Message>().HasRequired(m => m.User).WithMany(u => u.Messages).HasForeignKey(m => m.User_Id);
            var notification = builder.Entity<MessageNotification>();
            notification.HasRequired(n => n.User).WithMany(u => u.MessageNotifications).HasForeignKey(n => n.User_Id);
            notification.HasRequired(n => n.Message).WithMany(m => m.MessageNotifications).HasForeignKey(n => n.Message_Id);
            var edmx = new XDocument();
            // The XDocument is complete only after the writer is disposed, so the sections are
            // read after the using block.
            using (var writer = edmx.CreateWriter())
            {
                EdmxWriter.WriteEdmx(builder.Build(new SQLiteConnection("data source=:memory:")), writer);
            }
            // ClrType and UseClrTypes name this tool's assembly, not the library's.
            edmx.Descendants().Attributes().Where(a => a.Name.LocalName.Contains("ClrType")).Remove();
            // Each pair links an EDMX section to its file extension, so "Mappings" becomes
            // CheckInDB.msl.
            foreach (var (section, file) in new[] { ("ConceptualModels", "csdl"), ("StorageModels", "ssdl"), ("Mappings", "msl") })
            {
                // args[0] is joined with no separator, so "out/" gives "out/CheckInDB.csdl". First
                // throws if a section is empty.
                edmx.Descendants().First(e => e.Name.LocalName == section).Elements().First().Save(args[0] + "CheckInDB." + file);
            }
        }
    }
}
