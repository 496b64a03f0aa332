// Stand-in for the ABP package Volo.Abp.Core, not served here.
namespace Volo.Abp
{
    using System;

    public static class Check
    {
        /// <summary>
        /// Returns nothing, unlike ABP's Check, which returns the checked string.
        /// </summary>
        public static void NotNullOrWhiteSpace(string value, string parameterName)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("Null, empty or white space.", parameterName);
            }
        }
    }

    public static class RandomHelper
    {
        public static int GetRandom(int minValue, int maxValue) => Random.Shared.Next(minValue, maxValue);
    }
}

namespace Volo.Abp.DependencyInjection
{
    public interface ITransientDependency
    {
    }
}
