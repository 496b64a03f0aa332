// Stand-in for the ABP package Volo.Abp.Json, not served here; hands on to System.Text.Json.
namespace Volo.Abp.Json;

public interface IJsonSerializer
{
    string Serialize(object obj);
}

public class SystemTextJsonSerializer : IJsonSerializer
{
    public string Serialize(object obj) => System.Text.Json.JsonSerializer.Serialize(obj);
}
