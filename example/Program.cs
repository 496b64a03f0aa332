// dotnet run --project example -- <phone> <code> <template> <sign name> <email> <subject> <body> <ip>
using System;
using Microsoft.Extensions.Logging;
using Volo.Abp.Account;
using Volo.Abp.Account.Emailing;
using Volo.Abp.Account.Smsing;
using Volo.Abp.Emailing;
using Volo.Abp.Json;
using Volo.Abp.Sms;

// Wraps a console stub in the account SMS sender, so the token message is printed instead of going
// to a gateway.
var smsSender = new AccountSmsSender(new ConsoleSmsSender(), new SystemTextJsonSerializer());
await smsSender.SendSmsTokenAsync(args[0], args[1], args[2], args[3]).ConfigureAwait(false);

using (var loggerFactory = LoggerFactory.Create(logging => logging.AddConsole()))
{
    // The console email stub throws on a malformed address in args[4].
    var job = new BackgroundAccountEmailSendingJob(new ConsoleEmailSender(), loggerFactory.CreateLogger<BackgroundAccountEmailSendingJob>());
    await job.ExecuteAsync(new BackgroundAccountEmailSendingJobArgs { To = args[4], Subject = args[5], Body = args[6] }).ConfigureAwait(false);
}

// Prints the cache keys built from the phone number and from the IP address.
Console.WriteLine(SendTokenTimesCacheItem.CalculateCacheKey(args[0]));
Console.WriteLine(RegisterIpCacheItem.CalculateCacheKey(args[7]));
