/*
 * Entity for a video like: a Liker string and an int videoId, with no navigations.
 */
namespace ClickInFinal.Models
{
    public partial class videoLike
    {
        public int Id { get; set; }
        public string Liker { get; set; }
        public int videoId { get; set; }
    }
}
