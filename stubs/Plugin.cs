// Stand-in for the rest of the Google Play Games plugin and its Android bindings: empty declarations
// of the types that the plugin files in src/ name but don't hold.
namespace GooglePlayGames {
	public class TokenClient {
	}
}

namespace GooglePlayGames.Native.PInvoke {
	public class PlatformConfiguration {
	}
}

namespace GooglePlayGames.BasicApi {
	public enum CommonStatusCodes {
	}

	public enum ResponseStatus {
	}
}

namespace GooglePlayGames.BasicApi.Events {
	public interface IEvent {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {
	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {
	public struct SavedGameMetadataUpdate {
	}
}

namespace GooglePlayGames.BasicApi.Nearby {
	public struct EndpointDetails {
	}
}

namespace Com.Google.Android.Gms.Common.Api {
	public class Status {
	}

	public class PendingResult<R> {
	}

	public class GoogleApiClient {
	}
}

namespace Com.Google.Android.Gms.Games.Stats {
	public class PlayerStats {
	}

	public class Stats_LoadPlayerStatsResultObject {
	}
}
