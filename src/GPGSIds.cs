 /// <summary>
 /// Constant identifier strings for five achievements and one leaderboard, kept together so other
 /// code can refer to them by field name.
 /// </summary>
 public static class GPGSIds {
 public const string achievement_senior_real_highway_car_speed = "ACHIEVEMENT_ID_PLACEHOLDER_1";
 public const string achievement_elite_real_highway_car_speed = "ACHIEVEMENT_ID_PLACEHOLDER_2";
 public const string achievement_assassin_real_highway_car_speed = "ACHIEVEMENT_ID_PLACEHOLDER_3";
 public const string achievement_advanced_city_fast_racing = "ACHIEVEMENT_ID_PLACEHOLDER_4";
 public const string achievement_primary_real_highway_car_speed = "ACHIEVEMENT_ID_PLACEHOLDER_5";
 public const string leaderboard_high_level_rank = "LEADERBOARD_ID_PLACEHOLDER";
 }
