/*
 * Holds the string IDs for one leaderboard and a set of achievements, and unlocks achievements
 * through Unity's Social API. CompleteArchivment signs in the local user on every call and, only
 * if that works, reports the given achievement as fully complete. Callers pass one of the static
 * ID fields, such as googleplaygames_piggybank. Nothing is shared between calls, and no call order
 * is needed.
 */
using UnityEngine;

public class ListGoogleplay : MonoBehaviour {

	//leaderboard IDs
	public static string leaderBoardID_googleplaygames = "LEADERBOARD_ID";

	//archivment id googleplay games
	public static string googleplaygames_piggybank = "ACHIEVEMENT_ID_PIGGYBANK";
	public static string googleplaygames_vault = "ACHIEVEMENT_ID_VAULT";
	public static string googleplaygames_safedeposit = "ACHIEVEMENT_ID_SAFEDEPOSIT";
	public static string googleplaygames_millioner = "ACHIEVEMENT_ID_MILLIONER";
	public static string googleplaygames_mayor = "ACHIEVEMENT_ID_MAYOR";
	public static string googleplaygames_spire = "ACHIEVEMENT_ID_SPIRE";
	public static string googleplaygames_skyscaper = "ACHIEVEMENT_ID_SKYSCAPER";
	public static string googleplaygames_monolith = "ACHIEVEMENT_ID_MONOLITH";
	public static string googleplaygames_village = "ACHIEVEMENT_ID_VILLAGE";
	public static string googleplaygames_city = "ACHIEVEMENT_ID_CITY";
	public static string googleplaygames_province = "ACHIEVEMENT_ID_PROVINCE";
	public static string googleplaygames_polis = "ACHIEVEMENT_ID_POLIS";

	public static string googleplaygames_clicker = "ACHIEVEMENT_ID_CLICKER";
	public static string googleplaygames_frenzy = "ACHIEVEMENT_ID_FRENZY";
	public static string googleplaygames_firefingers = "ACHIEVEMENT_ID_FIREFINGERS";
	public static string googleplaygames_magicfinger = "ACHIEVEMENT_ID_MAGICFINGER";

	public static string googleplaygames_hooked = "ACHIEVEMENT_ID_HOOKED";
	public static string googleplaygames_workinghours = "ACHIEVEMENT_ID_WORKINGHOURS";
	public static string googleplaygames_familiarface = "ACHIEVEMENT_ID_FAMILIARFACE";
	public static string googleplaygames_forthnight = "ACHIEVEMENT_ID_FORTHNIGHT";
	public static string googleplaygames_loyalcitizen = "ACHIEVEMENT_ID_LOYALCITIZEN";
	public static string googleplaygames_premium = "ACHIEVEMENT_ID_PREMIUM";

	public static string googleplaygames_miner = "ACHIEVEMENT_ID_MINER";
	public static string googleplaygames_qluecitizen = "ACHIEVEMENT_ID_QLUECITIZEN";
	public static string googleplaygames_socialite = "ACHIEVEMENT_ID_SOCIALITE";
	//-------------------------------
	public static string archivment_googleplaygames = "ACHIEVEMENT_ID_DEFAULT";


	public static void CompleteArchivment(string idArc){
		// Authentication runs first on each call, so this works even if no earlier sign-in took
		// place; if sign-in fails, nothing is reported.
		Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				// Report Progress 
				Social.ReportProgress(idArc, 100.0f, (bool successArch) => {
					// The report result is checked but nothing is done with it, so a failed report
					// is silently dropped.
					if(successArch) {
						// Achivment unlocked
					}
				});
			}
		});
	}

}
