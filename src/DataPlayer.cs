/*
 * Serializable record of one player's city progress: city name, the last-seen date and time, game
 * counters, and the levels of buildings and roles. Every value, numeric ones included, is kept as
 * a string defaulting to "0"; populasi starts at "1" and namakota at "kota". Readers must parse
 * the fields and writers must format them back.
 */
using System.IO; using System.Linq;
using HeathenEngineering;
using HeathenEngineering.OpenGooglePlayFunctionality;
using CodeStage.AntiCheat.ObscuredTypes;

using System;
/// <summary>
/// Lets BinaryFormatter write and read all the public fields below.
/// </summary>
[System.Serializable]
public class DataPlayer   {

	#region variable
	//what time is it?
	public  string namakota ="kota";
	/// <summary>
	/// The last-seen time is split into separate string parts; comparing it with the current time
	/// needs each part parsed.
	/// </summary>
	public  string lastdays = "0";
	public  string lastmonths = "0";
	public  string lastyears = "0";
	public  string lasthours = "0";
	public  string lastminutes =  "0";
	
	//variable game
	public  string coin = "0";
	public  string collectCoin = "0";
	public  string clicks = "0";
	public  string upgrades = "0";
	public  string populasi = "1";
	public  string crystal = "0";
	public  string destroy_obstacle = "0";

	//buildingLevel
	public  string rumahrtLvl = "0";
	public  string containersampahLvl = "0";
	public  string poskamblingLvl = "0";
	public  string posyanduLvl = "0";
	public  string rumahrwLvl = "0";
	public  string puskesmasLvl = "0";
	public  string rambujalanLvl = "0";
	public  string apotekLvl = "0";
	public  string tamankotaLvl = "0";
	public  string pasarlokalLvl = "0";
	public  string sekolahLvl = "0";
	public  string rumahsakitLvl = "0";
	public  string gedungperkantoranLvl = "0";
	public  string lapanganserbagunaLvl = "0";
	public  string karangtarunaLvl = "0";
	public  string haltebisLvl =  "0";
	public  string airportLvl = "0";
	public  string museumLvl =  "0";
	public  string stasiunkeretaLvl = "0";
	public  string stasiunMRTLvl = "0";
	/// <summary>
	/// Although not named as levels, these two are kept as strings defaulting to "0", like the
	/// other fields.
	/// </summary>
	public  string surat_tanah = "0";
	public  string tax_time = "0";
	
	public  string pendudukLvl = "0";
	public  string karyawanLvl = "0";
	public  string keluargaLvl = "0";
	public  string staffLvl = "0";
	public  string satpamLvl = "0";
	public  string dinaskebersihanLvl = "0";
	public  string lurahLvl = "0";
	public  string polisiLvl = "0";
	public  string walikotaLvl = "0";
	public  string gubenurLvl = "0";
	public  string balaikotaLvl = "0";
	public  string prjLvl = "0";
	public  string gedungdprLvl = "0";

	/// <summary>
	/// Play and video counters and the PRJ flag follow the same string format, so "0" means zero or
	/// inactive.
	/// </summary>
	public string playDays = "0";
	public string watchVideo = "0";
	public string ActivePRJ = "0";

	#endregion
}
