// The one local player that the sign-in stand-ins (Google Play Games, Facebook) sign in as.
public static class LocalPlayer {
	public static readonly string Id = "player1";
	public static readonly string Name = "Local Player";
	// Test-only: makes both sign-ins fail. Nothing in the game or the start sets it.
	public static bool FailSignIn;
}
