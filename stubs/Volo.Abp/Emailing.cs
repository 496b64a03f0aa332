// Stand-in for the ABP package Volo.Abp.Emailing, not served here.
namespace Volo.Abp.Emailing;

using System.Threading.Tasks;

public interface IEmailSender
{
    Task SendAsync(string to, string subject, string body);
}
