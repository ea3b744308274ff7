// Stand-in for the Unity Ads service, written from the game's calls (AdManager, ShopAdManager); it shows no ads.
using System;

namespace UnityEngine.Advertisements
{
    /// <summary>How a shown ad ended, as passed to <see cref="ShowOptions.resultCallback"/>.</summary>
    public enum ShowResult
    {
        Finished,
        Skipped,
        Failed,
    }

    /// <summary>Options for <see cref="Advertisement.Show"/>: only the result callback is used.</summary>
    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    /// <summary>
    /// There is no ad network here: no ad is ever ready, and Show answers
    /// <see cref="ShowResult.Failed"/> through the callback. A test (and only a test) may set
    /// <see cref="NextShowResult"/> to decide what the next Show answers.
    /// </summary>
    public static class Advertisement
    {
        /// <summary>
        /// TEST ONLY — nothing in the game sets this. When set, <see cref="IsReady"/> answers true and
        /// the next <see cref="Show"/> answers this result, then clears it.
        /// </summary>
        public static ShowResult? NextShowResult { get; set; }

        /// <summary>Nothing to connect to; the game id is accepted and ignored.</summary>
        public static void Initialize(string gameId)
        {
        }

        /// <summary>True only while a test has set <see cref="NextShowResult"/>.</summary>
        public static bool IsReady()
        {
            return NextShowResult.HasValue;
        }

        /// <summary>
        /// Answers at once through <c>options.resultCallback</c>: the result a test set in
        /// <see cref="NextShowResult"/> (consumed here), otherwise <see cref="ShowResult.Failed"/>.
        /// </summary>
        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = NextShowResult ?? ShowResult.Failed;
            NextShowResult = null;
            options?.resultCallback?.Invoke(result);
        }
    }
}
