// Stand-in for the ABP package Volo.Abp.Sms, not served here.
namespace Volo.Abp.Sms;

using System.Collections.Generic;
using System.Threading.Tasks;

public interface ISmsSender
{
    Task SendAsync(SmsMessage smsMessage);
}

public class SmsMessage
{
    public SmsMessage(string phoneNumber, string text)
    {
        PhoneNumber = phoneNumber;
        Text = text;
    }

    public string PhoneNumber { get; }
    public string Text { get; }
    public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
}
