/*
 * Entity for one like: a liker string and a required int picId, with navigations to picture and
 * User.
 */
namespace ClickInFinal.Models
{
    public partial class pictureLike
    {
        public int Id { get; set; }
        public string liker { get; set; }
        public int picId { get; set; }
    
        public virtual picture picture { get; set; }
        public virtual User User { get; set; }
    }
}
