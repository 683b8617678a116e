/*
 * Data holder for a friend link between a sender and a receiver, with a status string.
 */
using System.Web;

namespace ClickInFinal.Models
{
    public class Friend
    {
        public int Id { get; set; }
        public string senderName { get; set; }
        public string receiver { get; set; }
        public string status { get; set; }

    }
}
