/*
 * Entity Framework database-first context that exposes one DbSet per table; the connection string,
 * and with it the model mapping, comes from the configuration entry named clickInDataEntities6.
 */
namespace ClickInFinal.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class clickInDataEntities6 : DbContext
    {
        public clickInDataEntities6()
            : base("name=clickInDataEntities6")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building the model by Code First
            // conventions, so the context works only when the named connection string supplies the
            // mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Friend> Friends { get; set; }
        public DbSet<message> messages { get; set; }
        public DbSet<picture> pictures { get; set; }
        public DbSet<pictureComment> pictureComments { get; set; }
        public DbSet<pictureLike> pictureLikes { get; set; }
        public DbSet<postComment> postComments { get; set; }
        public DbSet<postLike> postLikes { get; set; }
        public DbSet<post> posts { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<video> videos { get; set; }
        public DbSet<videoComment> videoComments { get; set; }
        public DbSet<videoLike> videoLikes { get; set; }
    }
}
