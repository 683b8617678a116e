/*
 * Entity for a video comment. Its nullable id field is again named picId.
 */
namespace ClickInFinal.Models
{
    using System;
    
    public partial class videoComment
    {
        public int Id { get; set; }
        public string commentor { get; set; }
        public string comment { get; set; }
        public Nullable<int> picId { get; set; }
    }
}
