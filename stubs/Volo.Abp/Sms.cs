// Stand-in for the ABP package Volo.Abp.Sms, not served here.
namespace Volo.Abp.Sms;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface ISmsSender
{
    Task SendAsync(SmsMessage smsMessage);
}

/// <summary>
/// Blank number or text is accepted; ABP's throws.
/// </summary>
public class SmsMessage(string phoneNumber, string text)
{
    public string PhoneNumber { get; } = phoneNumber;
    public string Text { get; } = text;
    public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
}

// Stand-in for an SMS gateway: prints the message.
public class ConsoleSmsSender : ISmsSender
{
    public Task SendAsync(SmsMessage smsMessage)
    {
        Console.WriteLine($"SMS to {smsMessage.PhoneNumber}: {smsMessage.Text} {string.Join(", ", smsMessage.Properties)}");
        return Task.CompletedTask;
    }
}
