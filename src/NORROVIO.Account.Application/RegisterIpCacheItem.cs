namespace Volo.Abp.Account;

using System;

public class RegisterIpCacheItem
{
    /// <summary>
    /// 当前Ip
    /// </summary>
    public string Ip { get; set; }
    /// <summary>
    /// 已注册的次数
    /// </summary>
    public int Times { get; set; }
    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime StartOn { get; set; }

    public static string CalculateCacheKey(string uniqueId)
    {
        return "RegisterIp:" + uniqueId;
    }
}
