/*
 * Holds the string identifiers for the game's leaderboards, one for each map, and for its score
 * achievements at five thresholds.
 */
using UnityEngine;

public static class GPGSIds {
	public const string leaderboard_city = "LEADERBOARD_CITY_ID";
	public const string leaderboard_candy_land = "LEADERBOARD_CANDY_LAND_ID";
	public const string leaderboard_snow_village = "LEADERBOARD_SNOW_VILLAGE_ID";
	public const string leaderboard_holland = "LEADERBOARD_HOLLAND_ID";
	public const string leaderboard_medieval = "LEADERBOARD_MEDIEVAL_ID";
	/// <summary>
	/// The achievement names run 100, 200, 500, 1000 and 5000, but the declarations are not in
	/// ascending order. These are const, so their values are compiled into every caller, and code
	/// that references them must be recompiled after a change.
	/// </summary>
	public const string achievement_score_5000 = "ACHIEVEMENT_SCORE_5000_ID";
	public const string leaderboard_army_base = "LEADERBOARD_ARMY_BASE_ID";
	public const string leaderboard_lava_land = "LEADERBOARD_LAVA_LAND_ID";
	public const string achievement_score_1000 = "ACHIEVEMENT_SCORE_1000_ID";
	public const string achievement_score_500 = "ACHIEVEMENT_SCORE_500_ID";
	public const string leaderboard_western_town = "LEADERBOARD_WESTERN_TOWN_ID";
	public const string achievement_score_200 = "ACHIEVEMENT_SCORE_200_ID";
	public const string achievement_score_100 = "ACHIEVEMENT_SCORE_100_ID";
}
