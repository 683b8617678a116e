/*
 * Sends messages between registered members and checks the inbox, the sent list and the
 * full-message view. A message to a name that is not a member is refused and never reaches the
 * sent list.
 */
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class MessageTests
    {
        [Fact]
        public void A_message_reaches_the_inbox_and_the_sent_list_and_reads_in_full()
        {
            var sender = Member.Registered();
            var receiver = Member.Registered();
            Assert.Contains("Write a message", sender.Get("Client/message").Html);
            var sent = sender.Post("Client/sendMessage", ("receiver", receiver.Name), ("subject", "Hello there"), ("description", "How are you?"));
            Assert.DoesNotContain("Message not sent", sent.Html);

            var inbox = receiver.Get("Client/inbox").Html;
            // Inbox rows show sender then receiver in adjacent cells. The sender's own inbox must
            // not list the message.
            Assert.Contains($"<td>{sender.Name}</td><td>{receiver.Name}</td>", inbox);
            Assert.Contains("Hello there", sender.Get("Client/sentMail").Html);
            Assert.DoesNotContain("Hello there", sender.Get("Client/inbox").Html);

            // The first Viewmessage link in the receiver's inbox opens the full text for the
            // receiver. An unrelated member requesting the same link does not see it.
            var link = System.Text.RegularExpressions.Regex.Match(inbox, "/Client/Viewmessage/\\d+").Value;
            Assert.Contains("How are you?", receiver.Get(link).Html);
            Assert.DoesNotContain("How are you?", Member.Registered().Get(link).Html);
        }

        [Fact]
        public void A_message_to_no_member_is_not_stored()
        {
            var sender = Member.Registered();
            var page = sender.Post("Client/sendMessage", ("receiver", "nobody2"), ("subject", "Lost"), ("description", "x"));
            Assert.Contains("Message not sent", page.Html);
            Assert.DoesNotContain("Lost", sender.Get("Client/sentMail").Html);
        }
    }
}
