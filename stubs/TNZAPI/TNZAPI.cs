// Stand-in for TNZ Group's TNZAPI client and its server: SendMessage writes the message to outbox/<MessageID>.json instead of posting it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using TNZAPI.Messaging.Objects;

namespace TNZAPI.Messaging.Objects
{
    public record Recipient(string EmailAddress, string Company, string Attention, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5);
    public record Attachment(string FilePath);
    public record MessageResult(int Result, string MessageID, string Message);
}

namespace TNZAPI.Messaging.Send
{
    public class Email(string sender, string apiKey)
    {
        readonly List<Recipient> recipients = new();
        readonly List<Attachment> attachments = new();
        string[] from = [];

        public void AddRecipient(string emailAddress) => recipients.Add(new Recipient(emailAddress, "", "", "", "", "", "", ""));
        public void AddRecipient(Recipient recipient) => recipients.Add(recipient);
        public void AddRecipients(List<Recipient> list) => recipients.AddRange(list);
        public void AddAttachment(string filePath) => attachments.Add(new Attachment(filePath));
        public void AddAttachments(List<Attachment> list) => attachments.AddRange(list);
        public void SetEmailFrom(string smtpFrom, string fromName, string fromEmail, string replyTo) => from = [smtpFrom, fromName, fromEmail, replyTo];

        public MessageResult SendMessage(string subject, string body) => SendMessage(subject, body, "", "", "", new DateTime(), "", "", "", "");

        public MessageResult SendMessage(string subject, string body, string html, string option4, string reference, DateTime sendTime, string timeZone, string option8, string option9, string option10)
        {
            var id = Guid.NewGuid().ToString();
            try
            {
                var files = attachments.Select(a => new { a.FilePath, Content = Convert.ToBase64String(File.ReadAllBytes(a.FilePath)) }).ToList();
                var message = new { sender, apiKey, recipients, from, subject, body, html, option4, reference, sendTime, timeZone, option8, option9, option10, files };
                Directory.CreateDirectory("outbox");
                File.WriteAllText(Path.Combine("outbox", id + ".json"), JsonSerializer.Serialize(message, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
                return new MessageResult(1, id, "");
            }
            catch (Exception e)
            {
                return new MessageResult(0, "", e.Message);
            }
        }
    }
}
