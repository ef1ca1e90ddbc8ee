/*
 * Runs each sample program's Main through reflection and captures what it prints, then reads the
 * JSON that the stubbed SendMessage wrote to outbox/<id>.json. Each test first moves to a new
 * temporary folder, so the relative outbox path starts empty.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    static string Run(string program)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Main is looked up as a non-public static method and given an empty argument array.
        Assembly.Load(program).GetType(program + ".Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        return output.ToString().Trim();
    }

    static string Outbox(string id) => File.ReadAllText(Path.Combine("outbox", id + ".json"));

    [Fact]
    public void SimpleProgramSendsItsEmail()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        // The simple program's trimmed output is taken as the message id itself.
        var message = Outbox(Run("TNZEmailSimple"));
        foreach (var part in new[] { "sender@mailer.example", "YOUR_BATCH_NAME", "recipient@mailer.example", "\"Test Email\"", "\"Test Email Body\"" })
            Assert.Contains(part, message);
    }

    [Fact]
    public void AdvancedProgramSendsEveryRecipientAndAttachment()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        // With no attachment file yet, SendMessage's catch returns the file-reading exception's
        // message.
        Assert.StartsWith("Error - Could not find file", Run("TNZEmailAdvanced"));

        File.WriteAllText(@"d:\Test_Fax_Cover_Sheet.pdf", "cover sheet");
        var output = Run("TNZEmailAdvanced");
        Assert.StartsWith("Success - ", output);
        var message = Outbox(output.Substring("Success - ".Length));
        // Split gives one more piece than there are matches, so 3 means the encoded file appears
        // three times.
        Assert.Equal(3, message.Split(Convert.ToBase64String("cover sheet"u8.ToArray())).Length - 1);
        Assert.Equal(3, message.Split("\"Custom5\": \"Custom5\"").Length - 1);
        foreach (var part in new[] { "helpdesk@company.example", "orders@company.example", "Test Recipient 1", "notifications@company.example", "<b>HTML Test Body</b>", "Test Email - Advanced version", "New Zealand" })
            Assert.Contains(part, message);
    }
}
