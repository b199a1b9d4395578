/*
 * Holds string identifiers for achievements and one leaderboard as public constants. They are
 * duplicated in two static classes of the same name under two namespaces, so code in either
 * namespace can use them directly. Both classes hold the same 26 fields with the same values, so a
 * change to one value has to be made in both to keep them in step. Because the fields are const,
 * their values are copied into calling assemblies at compile time, so those callers must be
 * rebuilt after a value changes.
 */
namespace com.project {
	public static class minipolis {
		public const string achievement_polis = "ACHIEVEMENT_ID_POLIS";
		public const string achievement_premium = "ACHIEVEMENT_ID_PREMIUM";
		public const string achievement_safe_deposit = "ACHIEVEMENT_ID_SAFE_DEPOSIT";
		public const string achievement_forthnight = "ACHIEVEMENT_ID_FORTHNIGHT";
		public const string achievement_vault = "ACHIEVEMENT_ID_VAULT";
		public const string achievement_loyal_citizen = "ACHIEVEMENT_ID_LOYAL_CITIZEN";
		public const string achievement_mayor = "ACHIEVEMENT_ID_MAYOR";
		/// <summary>
		/// The only leaderboard identifier here; every other constant in the class names an
		/// achievement.
		/// </summary>
		public const string leaderboard_minipolis_leaderboard = "LEADERBOARD_ID_MINIPOLIS";
		public const string achievement_socialite = "ACHIEVEMENT_ID_SOCIALITE";
		public const string achievement_magic_fingers = "ACHIEVEMENT_ID_MAGIC_FINGERS";
		public const string achievement_spire = "ACHIEVEMENT_ID_SPIRE";
		public const string achievement_miner = "ACHIEVEMENT_ID_MINER";
		public const string achievement_working_hours = "ACHIEVEMENT_ID_WORKING_HOURS";
		public const string achievement_city = "ACHIEVEMENT_ID_CITY";
		public const string achievement_province = "ACHIEVEMENT_ID_PROVINCE";
		/// <summary>
		/// The field name and its value differ in their middle word, and lookups use the value, so
		/// renaming the field alone leaves the target achievement unchanged.
		/// </summary>
		public const string achievement_weldebex_citizen = "ACHIEVEMENT_ID_APP_CITIZEN";
		public const string achievement_fire_fingers = "ACHIEVEMENT_ID_FIRE_FINGERS";
		public const string achievement_familiar_face = "ACHIEVEMENT_ID_FAMILIAR_FACE";
		public const string achievement_hooked = "ACHIEVEMENT_ID_HOOKED";
		public const string achievement_village = "ACHIEVEMENT_ID_VILLAGE";
		public const string achievement_millionaire = "ACHIEVEMENT_ID_MILLIONAIRE";
		public const string achievement_frenzy = "ACHIEVEMENT_ID_FRENZY";
		public const string achievement_piggybank = "ACHIEVEMENT_ID_PIGGYBANK";
		public const string achievement_monolith = "ACHIEVEMENT_ID_MONOLITH";
		public const string achievement_clicker = "ACHIEVEMENT_ID_CLICKER";
		public const string achievement_skyscraper = "ACHIEVEMENT_ID_SKYSCRAPER";
	}
}

namespace com.weldebex {
	/// <summary>
	/// Mirrors com.project.minipolis field for field and value for value, in the same order.
	/// </summary>
	public static class minipolis {
		public const string achievement_polis = "ACHIEVEMENT_ID_POLIS";
		public const string achievement_premium = "ACHIEVEMENT_ID_PREMIUM";
		public const string achievement_safe_deposit = "ACHIEVEMENT_ID_SAFE_DEPOSIT";
		public const string achievement_forthnight = "ACHIEVEMENT_ID_FORTHNIGHT";
		public const string achievement_vault = "ACHIEVEMENT_ID_VAULT";
		public const string achievement_loyal_citizen = "ACHIEVEMENT_ID_LOYAL_CITIZEN";
		public const string achievement_mayor = "ACHIEVEMENT_ID_MAYOR";
		public const string leaderboard_minipolis_leaderboard = "LEADERBOARD_ID_MINIPOLIS";
		public const string achievement_socialite = "ACHIEVEMENT_ID_SOCIALITE";
		public const string achievement_magic_fingers = "ACHIEVEMENT_ID_MAGIC_FINGERS";
		public const string achievement_spire = "ACHIEVEMENT_ID_SPIRE";
		public const string achievement_miner = "ACHIEVEMENT_ID_MINER";
		public const string achievement_working_hours = "ACHIEVEMENT_ID_WORKING_HOURS";
		public const string achievement_city = "ACHIEVEMENT_ID_CITY";
		public const string achievement_province = "ACHIEVEMENT_ID_PROVINCE";
		/// <summary>
		/// Keeps the same name-to-value mismatch as its twin in com.project, so both resolve to the
		/// same achievement.
		/// </summary>
		public const string achievement_weldebex_citizen = "ACHIEVEMENT_ID_APP_CITIZEN";
		public const string achievement_fire_fingers = "ACHIEVEMENT_ID_FIRE_FINGERS";
		public const string achievement_familiar_face = "ACHIEVEMENT_ID_FAMILIAR_FACE";
		public const string achievement_hooked = "ACHIEVEMENT_ID_HOOKED";
		public const string achievement_village = "ACHIEVEMENT_ID_VILLAGE";
		public const string achievement_millionaire = "ACHIEVEMENT_ID_MILLIONAIRE";
		public const string achievement_frenzy = "ACHIEVEMENT_ID_FRENZY";
		public const string achievement_piggybank = "ACHIEVEMENT_ID_PIGGYBANK";
		public const string achievement_monolith = "ACHIEVEMENT_ID_MONOLITH";
		public const string achievement_clicker = "ACHIEVEMENT_ID_CLICKER";
		/// <summary>
		/// Any constant added to either class needs a matching entry in the other.
		/// </summary>
		public const string achievement_skyscraper = "ACHIEVEMENT_ID_SKYSCRAPER";
	}
}
