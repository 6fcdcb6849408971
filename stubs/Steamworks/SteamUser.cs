// Stand-in for Steamworks.NET's SteamUser: the local user's id (setting STEAM_STUB_USER_ID).
namespace Steamworks {
    public static class SteamUser {
        public static CSteamID GetSteamID() {
            return new CSteamID(SteamStore.user);
        }
    }
}
