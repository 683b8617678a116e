/*
 * Entity behind the messages set. sender and receiver are plain strings, kept alongside two
 * separate User navigation properties, User and User1.
 */
namespace ClickInFinal.Models
{
    public partial class message
    {
        public int Id { get; set; }
        public string subject { get; set; }
        public string sender { get; set; }
        public string receiver { get; set; }
        public string description { get; set; }
        public string status { get; set; }
    
        public virtual User User { get; set; }
        public virtual User User1 { get; set; }
    }
}
