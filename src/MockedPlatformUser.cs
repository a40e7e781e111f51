/*
 * Fake user with a fixed display name, user id 0, an empty access token, Unknown age, the system
 * locale and no unlocked achievements; unlocking does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace SolmeNex.Platform.Core
{
    public class MockedPlatformUser : IPlatformUser
    {
        private IPlatformLogger logger;

        private IReadOnlyCollection<string> achievementIdDefinitions;
        public ulong userId { get; private set; }

        public string displayName { get; private set; } = "John Doe";

        /// <summary>
        /// Nothing in this class completes this source, so the task from
        /// GetXPlatformAccessTokenAsync stays pending and an await on it does not resume.
        /// </summary>
        private TaskCompletionSource<string> unfinishedTask = new TaskCompletionSource<string>();
        internal MockedPlatformUser(PlatformInitParams initParams)
        {
            logger = initParams.logger;

            // The set is kept by reference, so later edits to it show in GetAllAchievementIds; a
            // null set is returned as null.
            achievementIdDefinitions = initParams.achievementIdDefinitions;
        }

        public Task<string> GetAccessTokenAsync()
        {
            logger.LogVerbose($"Getting access token is not supported on this platform. Returning an empty string.");
            return Task.FromResult(string.Empty);
        }
        public Task<string> GetXPlatformAccessTokenAsync(bool skipCache = false)
        {
            return unfinishedTask.Task;
        }
        public string GetLocale()
        {
            return LocaleHelper.GetSystemLocale();
        }

        public Task<UserAgeCategory> GetAgeCategoryAsync()
        {
            return Task.FromResult<UserAgeCategory>(UserAgeCategory.Unknown);
        }

        public IReadOnlyCollection<string> GetAllAchievementIds()
        {
            return achievementIdDefinitions;
        }

        public void UnlockAchievement(string achievementId)
        {
            
        }

        public Task<bool> IsAchievementUnlockedAsync(string achievementId)
        {
            return Task.FromResult(false);
        }

        public Task<IReadOnlyCollection<string>> GetUnlockedAchievementIdsAsync()
        {
            // An empty array serves as the empty read-only collection.
            return Task.FromResult(Array.Empty<string>() as IReadOnlyCollection<string>);
        }
    }
}
