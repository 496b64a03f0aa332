/*
 * Contract for sending a verification code by SMS with a given template.
 */
namespace Volo.Abp.Account.Smsing;

using System.Threading.Tasks;

public interface IAccountSmsSender
{
    Task SendSmsTokenAsync(string phone, string code, string template, string signName);
}
