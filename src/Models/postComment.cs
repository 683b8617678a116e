/*
 * Entity for a post comment. Its nullable id field is named picId, just as in pictureComment.
 */
namespace ClickInFinal.Models
{
    using System;
    
    public partial class postComment
    {
        public int Id { get; set; }
        public string commentor { get; set; }
        public string comment { get; set; }
        public Nullable<int> picId { get; set; }
    }
}
