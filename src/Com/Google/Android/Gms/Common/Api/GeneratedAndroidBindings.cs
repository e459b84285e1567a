/*
 * Declares C# interfaces that mirror a Java games API for player statistics. A Result exposes a
 * status, and ResultCallback accepts only types that implement Result. PlayerStats offers
 * read-only getters for engagement and spending figures. Stats.loadPlayerStats returns a pending
 * result, and the load result extends Result so that callers can check its status before they read
 * the stats.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.OurUtils;
using GooglePlayGames.Native.Cwrapper;

using UninitializeMemoryFunc =
    GooglePlayGames.Native.Cwrapper.TurnBasedMultiplayerManager.UninitializeParticipantMemoryFunc;


namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result
    {
        Status getStatus();
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// The constraint restricts callbacks to result types that implement Result, so any callback
    /// can reach getStatus on what it receives.
    /// </summary>
    public interface ResultCallback<R> where R : Result
    {
        void onResult (R arg_Result_1);
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats
    {
        float getAverageSessionLength();
        float getChurnProbability();
        int getDaysSinceLastPlayed();
        int getNumberOfPurchases();
        int getNumberOfSessions();
        float getSessionPercentile();
        float getSpendPercentile();
        float getSpendProbability();
        float getHighSpenderProbability();
        float getTotalSpendNext28Days();
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        Com.Google.Android.Gms.Common.Api.PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    /// <summary>
    /// Because this extends Result, callers can check getStatus before they trust getPlayerStats.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
    {
        Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }
}
