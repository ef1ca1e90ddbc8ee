/*
 * Builds one email with the TNZAPI Send.Email object, sends it and prints the outcome. The object
 * is created from a sender address and a key string. Recipients, attachments and sender details
 * are then added to it before SendMessage is called, and the returned MessageResult decides which
 * line goes to the console.
 */
using System;

namespace TNZEmailAdvanced
{
    class Program
    {
        static void Main(string[] args)
        {
            TNZAPI.Messaging.Send.Email thisMessage = new TNZAPI.Messaging.Send.Email("sender@company.example", "API_KEY_PLACEHOLDER");


            //populate message attributes
            thisMessage.AddRecipient(new TNZAPI.Messaging.Objects.Recipient("recipient.one@company.example", "Test Company", "Test Recipient 1", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5"));
            // Recipients can also be gathered in a list and passed in one AddRecipients call,
            // after the single AddRecipient above.
            var theseRecipients = new System.Collections.Generic.List<TNZAPI.Messaging.Objects.Recipient>();
            theseRecipients.Add(new TNZAPI.Messaging.Objects.Recipient("helpdesk@company.example", "Test Company", "Test Recipient 2", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5"));
            theseRecipients.Add(new TNZAPI.Messaging.Objects.Recipient("orders@company.example", "Test Company", "Test Recipient 3", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5"));

            thisMessage.AddRecipients(theseRecipients);

            //Optional settings

            //Adding an attachment to the message
            thisMessage.AddAttachment(@"d:\Test_Fax_Cover_Sheet.pdf");

            //List of attachment can be submitted 
            var theseAttachments = new System.Collections.Generic.List<TNZAPI.Messaging.Objects.Attachment>();
            // Each Attachment here is built from the same file path that AddAttachment uses above.
            theseAttachments.Add(new TNZAPI.Messaging.Objects.Attachment(@"d:\Test_Fax_Cover_Sheet.pdf"));
            theseAttachments.Add(new TNZAPI.Messaging.Objects.Attachment(@"d:\Test_Fax_Cover_Sheet.pdf"));
            thisMessage.AddAttachments(theseAttachments);

            //Specifying sender details
            thisMessage.SetEmailFrom("mailer@company.example", "nobody", "notifications@company.example", "recipient.one@company.example");

            // The ten arguments are passed by position, so their order matters; new DateTime()
            // supplies DateTime's default value, 1 January 0001, and several string arguments are
            // left empty.
            TNZAPI.Messaging.Objects.MessageResult thisResult = thisMessage.SendMessage(
                "Test Email",
                "Test Email Body",
                "<html><body><p><b>HTML Test Body</b> - Thank you.</p></body></html>",
                "",
                "Test Email - Advanced version",
                new DateTime(),
                "New Zealand",
                "",
                "",
                ""
                );

            // Only a Result of 1 counts as success; any other value prints the text from Message
            // instead.
            if (thisResult.Result == 1)
            {
                Console.WriteLine("Success - " + thisResult.MessageID);
            }
            else
            {
                Console.WriteLine("Error - " + thisResult.Message);
            }
        }   
    }
}
