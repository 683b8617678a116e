/*
 * Entity holding postData, owner and status. The constructor sets postLikes to an empty HashSet,
 * so a new post never has a null likes collection.
 */
namespace ClickInFinal.Models
{
    using System.Collections.Generic;
    
    public partial class post
    {
        public post()
        {
            this.postLikes = new HashSet<postLike>();
        }
    
        public int Id { get; set; }
        public string postData { get; set; }
        public string owner { get; set; }
        public string status { get; set; }
    
        public virtual ICollection<postLike> postLikes { get; set; }
        public virtual User User { get; set; }
    }
}
