/*
 * Entity holding a picture's path, owner string and status. Its constructor gives pictureLikes an
 * empty HashSet, so new pictures never start with a null collection.
 */
namespace ClickInFinal.Models
{
    using System.Collections.Generic;
    
    public partial class picture
    {
        public picture()
        {
            this.pictureLikes = new HashSet<pictureLike>();
        }
    
        public int Id { get; set; }
        public string path { get; set; }
        public string owner { get; set; }
        public string status { get; set; }
    
        public virtual User User { get; set; }
        public virtual ICollection<pictureLike> pictureLikes { get; set; }
    }
}
