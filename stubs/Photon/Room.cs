// Stand-in for Photon PUN classic's Room, RoomOptions, TypedLobby, AuthenticationValues, NetworkingPeer, DisconnectCause and CloudRegionCode.
public class Room
{
	public Room(string roomName, RoomOptions options)
	{
		Name = roomName;
		MaxPlayers = options.MaxPlayers;
		IsOpen = true;
	}

	public string Name { get; private set; }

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
	eu = 0,
	us = 1,
	asia = 2,
	jp = 3,
	none = 4
}
