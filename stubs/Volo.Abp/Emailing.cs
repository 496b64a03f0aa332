// Stand-in for the ABP package Volo.Abp.Emailing, not served here.
namespace Volo.Abp.Emailing;

using System;
using System.Net.Mail;
using System.Threading.Tasks;

public interface IEmailSender
{
    Task SendAsync(string to, string subject, string body);
}

// Stand-in for a mail server: prints the email; a malformed address throws.
public class ConsoleEmailSender : IEmailSender
{
    public Task SendAsync(string to, string subject, string body)
    {
        Console.WriteLine($"Email to {new MailAddress(to)}: {subject}\n{body}");
        return Task.CompletedTask;
    }
}
