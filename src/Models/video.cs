/*
 * Entity holding a video's path, owner string and status, with no navigation properties.
 */
namespace ClickInFinal.Models
{
    public partial class video
    {
        public int Id { get; set; }
        public string path { get; set; }
        public string owner { get; set; }
        public string status { get; set; }
    }
}
