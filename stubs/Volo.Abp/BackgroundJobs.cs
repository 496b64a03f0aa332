// Stand-in for the ABP package Volo.Abp.BackgroundJobs.Abstractions, not served here.
namespace Volo.Abp.BackgroundJobs;

using System.Threading.Tasks;

public abstract class AsyncBackgroundJob<TArgs>
{
    public abstract Task ExecuteAsync(TArgs args);
}
