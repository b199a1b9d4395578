using UnityEngine;

public static class FromulaManager {

	public static int getPolulation (int level, int peopleGet) {
		return level * peopleGet;
	}

	public static int bonusDamage (int level, int damage) {
		return level * damage;
	}

	public static int offLineRewad (int level, int basic, int perLevel) {
		if(level == 0){
			return 0;
		}
		return basic + (level - 1) * perLevel;
	}

	public static int dprReward (int level, int percent, int amount) {
		return amount * percent * level / 100;
	}

	public static int gabrageRewad (int level, int coin) {
		return coin * (level + 1);
	}

	public static int upgradePrice (int level, int percent, int startPrice) {
		return (int)(startPrice * System.Math.Pow(1 + percent / 100.0, level));
	}

	// An hour, 5 minutes less per Rumah RW level, never under a minute.
	public static int offLineTaxTime () {
		int time = 3600 - 300 * int.Parse(Playermanager.rumahrwLvl);
		if(time < 60){
			time = 60;
		}
		return time;
	}

	public static string getBonusLove () {
		string[] bonus = new string[]{"2x","3x","4x","5x","Daimond"};
		return bonus[Random.Range(0, bonus.Length)];
	}
}
