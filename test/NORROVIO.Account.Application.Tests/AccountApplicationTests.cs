/*
 * Unit tests for the account email job, the SMS token sender and the two cache key helpers, all
 * run against one Senders double that records every email and SMS it is handed. The email side of
 * the double also faults its first Failures sends, which lets the retry test count attempts. xUnit
 * builds a new class instance for each test, so Sent starts empty every time.
 */
namespace Volo.Abp.Account;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Volo.Abp.Account.Emailing;
using Volo.Abp.Account.Smsing;
using Volo.Abp.Emailing;
using Volo.Abp.Json;
using Volo.Abp.Sms;
using Xunit;

public class AccountApplicationTests
{
    private readonly Senders _senders = new();

    /// <summary>
    /// Traced through Senders: with 1 failure, send 1 faults (Count 1 &lt;= 1) and the retry
    /// succeeds, giving two sends; with 10, every try faults and the test still expects
    /// ExecuteAsync to return.
    /// </summary>
    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 2)]
    [InlineData(10, 10)]
    public async Task Email_job_sends_and_retries_failures_up_to_ten_tries(int failures, int sends)
    {
        _senders.Failures = failures;
        var job = new BackgroundAccountEmailSendingJob(_senders, NullLogger<BackgroundAccountEmailSendingJob>.Instance);

        await job.ExecuteAsync(new BackgroundAccountEmailSendingJobArgs { To = "a@example.com", Subject = "Hi", Body = "Ready" });

        Assert.Equal(Enumerable.Repeat<object>("a@example.com|Hi|Ready", sends), _senders.Sent);
    }

    [Fact]
    public async Task Sms_sender_sends_the_code_as_json_with_template_and_sign_name()
    {
        await SmsSender().SendSmsTokenAsync("13800138000", "482913", "SMS_2201", "NORROVIO");

        var sms = Assert.IsType<SmsMessage>(Assert.Single(_senders.Sent));
        Assert.Equal("13800138000", sms.PhoneNumber);
        Assert.Equal("{\"code\":\"482913\"}", sms.Text);
        Assert.Equal(new Dictionary<string, object> { ["code"] = "482913", ["TemplateCode"] = "SMS_2201", ["SignName"] = "NORROVIO" }, sms.Properties);
    }

    [Fact]
    public async Task Sms_sender_refuses_an_empty_template_before_sending()
    {
        await Assert.ThrowsAsync<ArgumentException>(() => SmsSender().SendSmsTokenAsync("13800138000", "482913", " ", "NORROVIO"));

        Assert.Empty(_senders.Sent);
    }

    [Fact]
    public void Cache_items_calculate_their_keys()
    {
        Assert.Equal("RegisterIp:127.0.0.1", RegisterIpCacheItem.CalculateCacheKey("127.0.0.1"));
        // The SendTokenTimes key upper-cases its input, while the RegisterIp key keeps the IP as
        // given.
        Assert.Equal("SendTokenTimes:A@EXAMPLE.COM", SendTokenTimesCacheItem.CalculateCacheKey("a@example.com"));
    }

    private AccountSmsSender SmsSender() => new(_senders, new SystemTextJsonSerializer());

    private class Senders : IEmailSender, ISmsSender
    {
        public int Failures { get; set; }
        public List<object> Sent { get; } = new();

        public Task SendAsync(string to, string subject, string body)
        {
            Sent.Add(to + "|" + subject + "|" + body);
            // Sent.Count already includes this call, so the first Failures calls fault and every
            // later one succeeds.
            return Sent.Count <= Failures ? Task.FromException(new InvalidOperationException()) : Task.CompletedTask;
        }

        public Task SendAsync(SmsMessage smsMessage)
        {
            Sent.Add(smsMessage);
            return Task.CompletedTask;
        }
    }
}
