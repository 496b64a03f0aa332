namespace Volo.Abp.Account;

using System;

public class SendTokenTimesCacheItem
{
    /// <summary>
    /// 当前账号
    /// </summary>
    public string Account { get; set; }
    /// <summary>
    /// 已发送的次数
    /// </summary>
    public int Times { get; set; }
    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime StartOn { get; set; }

    public static string CalculateCacheKey(string uniqueId)
    {
        return "SendTokenTimes:" + uniqueId.ToUpper();
    }
}
