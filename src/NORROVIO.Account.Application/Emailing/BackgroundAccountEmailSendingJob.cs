/*
 * Runs as a queued background job that sends one account email from its args through IEmailSender.
 * Failed sends are retried, with a random pause between tries.
 */
namespace Volo.Abp.Account.Emailing;

using System;
using System.Threading.Tasks;
using Volo.Abp.BackgroundJobs;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Emailing;
using Volo.Abp;
using Microsoft.Extensions.Logging;

public class BackgroundAccountEmailSendingJob : AsyncBackgroundJob<BackgroundAccountEmailSendingJobArgs>, ITransientDependency
{
    private readonly IEmailSender _emailSender;
    private readonly ILogger<BackgroundAccountEmailSendingJob> _logger;

    public BackgroundAccountEmailSendingJob(IEmailSender emailSender, ILogger<BackgroundAccountEmailSendingJob> logger)
    {
        _emailSender = emailSender;
        _logger = logger;
    }

    public override async Task ExecuteAsync(BackgroundAccountEmailSendingJobArgs args)
    {
        _logger.LogInformation("开始发送账号邮件：[" + args.To + "]" + args.Subject);
        // With a count of 10 the send is tried at most ten times. Each failure lowers the count by
        // one, and the tenth failure brings it to 0.
        await TryAsync(async () =>
        {
            await _emailSender.SendAsync(args.To, args.Subject, args.Body).ConfigureAwait(false);
        }, 10).ConfigureAwait(false);
    }

    private async Task TryAsync(Func<Task> task, int retryCount = 3)
    {
        try
        {
            await task().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            retryCount--;
            // Once the count reaches 0, the last exception is logged as an error and not rethrown,
            // so the job itself ends without failing.
            if (retryCount <= 0)
            {
                _logger.LogError(e, "发送邮件失败");
            }
            else
            {
                _logger.LogInformation(e, $"发送邮件失败，第{retryCount}重试");
                // Waits between 5 and 15 seconds before calling itself again with the reduced
                // count.
                await Task.Delay(RandomHelper.GetRandom(5 * 1000, 15 * 1000)).ConfigureAwait(false);
                await TryAsync(task, retryCount).ConfigureAwait(false);
            }
        }
    }
}
