// Stand-in for the Google Mobile Ads and Google Play Games plug-ins: only the types that the
// project's declarations name, so that they compile. Nothing in the project calls them, and they
// do nothing: no ads, sign-in or Play services are reached.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class GoogleApiClient
	{
	}

	public class PendingResult<R>
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
}

namespace GooglePlayGames.OurUtils
{
}

namespace GooglePlayGames.Native.Cwrapper
{
	public static class TurnBasedMultiplayerManager
	{
		public delegate void UninitializeParticipantMemoryFunc(IntPtr participant);
	}
}
