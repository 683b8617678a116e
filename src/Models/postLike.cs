/*
 * Entity for one post like: a Liker string, a non-nullable postId, and navigations to User and
 * post.
 */
namespace ClickInFinal.Models
{
    public partial class postLike
    {
        public int Id { get; set; }
        public string Liker { get; set; }
        public int postId { get; set; }
    
        public virtual User User { get; set; }
        public virtual post post { get; set; }
    }
}
