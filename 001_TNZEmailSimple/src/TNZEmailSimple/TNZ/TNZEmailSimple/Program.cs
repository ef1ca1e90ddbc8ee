using System;
using TNZAPI.Messaging.Send;

namespace TNZEmailSimple
{
    class Program
    {
        static void Main(string[] args)
        {
            // Use your own email address and Batch Name.
            Email email = new Email("sender@mailer.example", "YOUR_BATCH_NAME");

            // Can add multiple Email recipients
            email.AddRecipient("recipient@mailer.example");

            TNZAPI.Messaging.Objects.MessageResult result =
                email.SendMessage("Test Email", "Test Email Body");

            // Only a Result of exactly 1 counts as sent; every other value is reported as an
            // error.
            if (result.Result == 1)
            {
                // Email Sent (MessageID = unique Message ID for this Message)
                // Note: This does not confirm the Recipient recieved the Message
                Console.WriteLine(result.MessageID);
            }
            else
            {
                // Failure still ends Main normally, so the process exit code does not signal the
                // error.
                Console.WriteLine("Error - " + result.Message);
            }
        }
    }
}
