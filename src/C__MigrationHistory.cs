/*
 * Plain data row holding a migration id, context key, model bytes and product version string.
 */
namespace LorsaVio
{
    public class C__MigrationHistory
    {
        public string MigrationId { get; set; }

        public string ContextKey { get; set; }

        public byte[] Model { get; set; }

        public string ProductVersion { get; set; }
    }
}
