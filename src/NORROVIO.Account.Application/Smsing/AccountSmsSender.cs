/*
 * Builds an SMS that carries a verification code and hands it to the configured ISmsSender. The
 * template code and signature travel as message properties.
 */
namespace Volo.Abp.Account.Smsing;

using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Json;
using Volo.Abp.Sms;

public class AccountSmsSender : IAccountSmsSender, ITransientDependency
{
    private readonly ISmsSender _smsSender;
    private readonly IJsonSerializer _jsonSerializer;

    public AccountSmsSender(ISmsSender smsSender, IJsonSerializer jsonSerializer)
    {
        _smsSender = smsSender;
        _jsonSerializer = jsonSerializer;
    }
    /// <summary>
    /// 发送手机验证码
    /// </summary>
    /// <param name="phone"></param>
    /// <param name="code"></param>
    /// <param name="template">模板Code</param>
    /// <param name="signName">签名</param>
    /// <returns></returns>
    public async Task SendSmsTokenAsync(string phone, string code, string template, string signName)
    {
        // An empty or whitespace template throws before anything is sent. Phone and signName are
        // not checked here.
        Check.NotNullOrWhiteSpace(template, nameof(template));
        // The message text is the code serialized as a JSON object with one code field. For
        // example, code 1234 gives {"code":"1234"}.
        var sms = new SmsMessage(phone, _jsonSerializer.Serialize(new { code }));
        sms.Properties.Add("code", code);
        sms.Properties.Add("TemplateCode", template);
        sms.Properties.Add("SignName", signName);
        await _smsSender.SendAsync(sms).ConfigureAwait(false);
    }
}
