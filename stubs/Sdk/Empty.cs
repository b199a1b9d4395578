// Stand-ins for SDKs the scripts only name: Heathen's Android save system (only constructed) and namespaces that only `using` names.
namespace HeathenEngineering.OpenGooglePlayFunctionality {
	public class AndroidSaveSystem { }
}

namespace CodeStage.AntiCheat.ObscuredTypes {
	class Unused { }
}

namespace ProjectUtils {
	class Unused { }
}
