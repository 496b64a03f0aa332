/*
 * Holds the recipient, subject and body that the email job passes to the sender.
 */
namespace Volo.Abp.Account.Emailing;

public class BackgroundAccountEmailSendingJobArgs
{
    public string To { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
}
