/*
 * Entity for a picture comment. picId is nullable, so a row may carry no picture id.
 */
namespace ClickInFinal.Models
{
    using System;
    
    public partial class pictureComment
    {
        public int Id { get; set; }
        public string commentor { get; set; }
        public string comment { get; set; }
        public Nullable<int> picId { get; set; }
    }
}
