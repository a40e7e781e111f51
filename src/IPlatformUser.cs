/*
 * The signed-in user: id, name, access tokens, locale, age category and achievements;
 * GetXPlatformAccessTokenAsync takes skipCache, false by default, and every achievement query is
 * async except the list of all defined ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolmeNex.Platform.Core
{
    public interface IPlatformUser
    {
        ulong  userId      { get; }
        string displayName { get; }

        Task<string> GetAccessTokenAsync();
        Task<string> GetXPlatformAccessTokenAsync(bool skipCache = false);

        string GetLocale();

        Task<UserAgeCategory> GetAgeCategoryAsync();

        IReadOnlyCollection<string> GetAllAchievementIds();
        void UnlockAchievement(string achievementId);
        Task<bool> IsAchievementUnlockedAsync(string achievementId);
        Task<IReadOnlyCollection<string>> GetUnlockedAchievementIdsAsync();
    }
}
