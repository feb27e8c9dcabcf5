// Stand-in for Photon PUN classic's Room, RoomOptions, TypedLobby, AuthenticationValues, NetworkingPeer, DisconnectCause and CloudRegionCode.
public class Room
{
	public Room(RoomOptions options)
	{
		MaxPlayers = options.MaxPlayers;
		IsOpen = true;
	}

	/// 0 means no limit.
	public int MaxPlayers { get; set; }

	public bool IsOpen { get; set; }

	public int PlayerCount
	{
		get { return PhotonNetwork.playerList.Length; }
	}
}

public class RoomOptions
{
	public byte MaxPlayers;
}

public class TypedLobby
{
}

public class AuthenticationValues
{
	public string Token { get; set; }
}

public class NetworkingPeer
{
	public bool IsInitialConnect;
}

public enum DisconnectCause
{
	AuthenticationTicketExpired
}

public enum CloudRegionCode
{
}
