// Stand-in for Photon PUN classic's PhotonNetwork: an offline, in-process cloud in which the local player is alone.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class PhotonNetwork
{
	/// Serialize calls a second, as PUN sends them by default.
	private const int SendRateOnSerialize = 10;

	private static bool online;

	private static bool connecting;

	private static bool busy;

	private static bool offline;

	private static Room currentRoom;

	private static int lastViewId;

	private static double nextSerialize;

	private static readonly List<GameObject> instantiated = new List<GameObject>();

	private static readonly List<KeyValuePair<int, Action>> queue = new List<KeyValuePair<int, Action>>();

	private static readonly Dictionary<(Type, string, int), MethodInfo> callbacks = new Dictionary<(Type, string, int), MethodInfo>();

	private static PhotonCloudStandIn handler;

	/// Set while PhotonNetwork.Instantiate makes an object: gives a view its id, owner and data.
	internal static Action<PhotonView> instantiating;

	public static bool isMessageQueueRunning { get; set; } = true;

	public static AuthenticationValues AuthValues { get; set; }

	public static NetworkingPeer networkingPeer { get; } = new NetworkingPeer();

	public static PhotonPlayer player { get; } = new PhotonPlayer(-1);

	public static bool connected
	{
		get
		{
			Fresh();
			return offline || online;
		}
	}

	public static bool offlineMode
	{
		get
		{
			Fresh();
			return offline;
		}
		set
		{
			Fresh();
			if (value == offline)
			{
				return;
			}
			if (value && (online || connecting))
			{
				Debug.LogError("Can't start offline mode while connected.");
				return;
			}
			offline = value;
			ClearRoom();
			if (offline)
			{
				Enqueue(() => Broadcast("OnConnectedToMaster"));
			}
		}
	}

	public static bool inRoom
	{
		get { return room != null; }
	}

	public static Room room
	{
		get
		{
			Fresh();
			return currentRoom;
		}
	}

	public static bool isMasterClient
	{
		get { return offlineMode || inRoom; }
	}

	public static PhotonPlayer[] playerList
	{
		// The list holds at most the local player in this stub, since no one else can join; PUN
		// lists every player in the room.
		get { return inRoom ? new PhotonPlayer[] { player } : new PhotonPlayer[0]; }
	}

	/// Seconds on the cloud's clock, which is this process's.
	public static double time
	{
		get { return Time.realtimeSinceStartup; }
	}

	/// The cloud runs in this process, so a round trip takes no time.
	public static int GetPing()
	{
		return 0;
	}

	public static bool ConnectUsingSettings(string gameVersion)
	{
		Fresh();
		if (online || connecting)
		{
			Debug.LogWarning("ConnectUsingSettings() failed: already connected or connecting.");
			return false;
		}
		if (offline)
		{
			offline = false;
			ClearRoom();
			Debug.LogWarning("ConnectUsingSettings() disabled the offline mode. No longer offline.");
		}
		connecting = true;
		networkingPeer.IsInitialConnect = true;
		Enqueue(() =>
		{
			connecting = false;
			online = true;
			networkingPeer.IsInitialConnect = false;
			if (AuthValues == null)
			{
				AuthValues = new AuthenticationValues();
			}
			AuthValues.Token = Guid.NewGuid().ToString("N");
			Broadcast("OnConnectedToPhoton");
			Enqueue(EnterLobby);
		});
		return true;
	}

	public static bool ConnectToRegion(CloudRegionCode region, string gameVersion)
	{
		// The region and game version are ignored in this stub, unlike PUN, which connects to the
		// master server of the region it is given.
		return ConnectUsingSettings(gameVersion);
	}

	public static void Disconnect()
	{
		Fresh();
		if (!offline && !online && !connecting)
		{
			return;
		}
		queue.Clear();
		offline = false;
		online = false;
		connecting = false;
		busy = false;
		ClearRoom();
		Enqueue(() => Broadcast("OnDisconnectedFromPhoton"));
	}

	/// <summary>
	/// The room name and lobby are ignored in this stub, and the room has no name; PUN gives a room
	/// created with a null name a name from the server.
	/// </summary>
	public static bool CreateRoom(string roomName, RoomOptions roomOptions = null, TypedLobby typedLobby = null)
	{
		if (!connected || connecting || busy || inRoom)
		{
			Debug.LogError("CreateRoom failed. Client is not on the master server or in the lobby, or is busy.");
			return false;
		}
		busy = true;
		Enqueue(() =>
		{
			busy = false;
			currentRoom = new Room(roomOptions ?? new RoomOptions());
			player.ID = 1;
			lastViewId = player.ID * 1000;
			Broadcast("OnCreatedRoom");
			Broadcast("OnJoinedRoom");
		});
		return true;
	}

	public static bool LeaveRoom()
	{
		if (!inRoom || busy)
		{
			Debug.LogWarning("PhotonNetwork.LeaveRoom() called while not in a room.");
			return false;
		}
		busy = true;
		Enqueue(() =>
		{
			busy = false;
			foreach (GameObject go in instantiated)
			{
				if (go != null)
				{
					UnityEngine.Object.Destroy(go);
				}
			}
			ClearRoom();
			Broadcast("OnLeftRoom");
			if (online)
			{
				Enqueue(EnterLobby);
			}
		});
		return true;
	}

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
	{
		return Instantiate(prefabName, position, rotation, group, null);
	}

	/// <summary>
	/// The group argument is ignored in this stub; PUN puts the new object's views in that interest
	/// group.
	/// </summary>
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data)
	{
		if (!inRoom)
		{
			Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room.");
			return null;
		}
		GameObject prefab = Resources.Load(prefabName) as GameObject;
		if (prefab == null)
		{
			Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Verify the Prefab is in a Resources folder.");
			return null;
		}
		Action<PhotonView> claim = (PhotonView view) =>
		{
			view.viewID = ++lastViewId;
			view.ownerId = player.ID;
			view.instantiationData = data;
		};
		GameObject go;
		instantiating = claim;
		try
		{
			go = UnityEngine.Object.Instantiate(prefab, position, rotation);
		}
		finally
		{
			instantiating = null;
		}
		PhotonView rootView = go.GetComponent<PhotonView>();
		if (rootView == null)
		{
			claim(go.AddComponent<PhotonView>());
		}
		foreach (PhotonView view in go.GetComponentsInChildren<PhotonView>())
		{
			if (view.viewID == 0)
			{
				claim(view);
			}
		}
		instantiated.Add(go);
		object[] args = new object[] { new PhotonMessageInfo(player, time) };
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
		{
			Send(script, "OnPhotonInstantiate", args);
		}
		return go;
	}

	private static void EnterLobby()
	{
		if (!online || inRoom)
		{
			return;
		}
		Broadcast("OnJoinedLobby");
	}

	private static void ClearRoom()
	{
		currentRoom = null;
		player.ID = -1;
		instantiated.Clear();
	}

	/// EngineHost.Reset destroys the hidden pump: the world it served is gone, and the cloud starts anew.
	private static void Fresh()
	{
		if (ReferenceEquals(handler, null) || handler != null)
		{
			return;
		}
		handler = null;
		queue.Clear();
		offline = online = connecting = busy = false;
		nextSerialize = 0;
		ClearRoom();
	}

	/// Answers on a later frame, as the cloud's replies do.
	private static void Enqueue(Action action)
	{
		if (handler == null)
		{
			GameObject go = new GameObject("PhotonMono");
			go.hideFlags = HideFlags.HideInHierarchy;
			UnityEngine.Object.DontDestroyOnLoad(go);
			handler = go.AddComponent<PhotonCloudStandIn>();
		}
		queue.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
	}

	internal static void DispatchIncoming()
	{
		while (isMessageQueueRunning && queue.Count > 0 && queue[0].Key < Time.frameCount)
		{
			Action action = queue[0].Value;
			queue.RemoveAt(0);
			action();
		}
		if (inRoom && isMessageQueueRunning && time >= nextSerialize)
		{
			nextSerialize = time + 1.0 / SendRateOnSerialize;
			SerializeLocalViews();
		}
	}

	/// Has the scripts on the local views write their state; no other player is there to read it.
	private static void SerializeLocalViews()
	{
		foreach (GameObject go in instantiated.ToArray())
		{
			if (go == null)
			{
				continue;
			}
			foreach (PhotonView view in go.GetComponentsInChildren<PhotonView>())
			{
				if (!view.isMine)
				{
					continue;
				}
				object[] args = new object[] { new PhotonStream(true), new PhotonMessageInfo(player, time) };
				// This stub calls every enabled script on the view, where PUN calls
				// OnPhotonSerializeView only on the components the view observes.
				foreach (MonoBehaviour script in view.GetComponents<MonoBehaviour>())
				{
					if (script.enabled)
					{
						Send(script, "OnPhotonSerializeView", args);
					}
				}
			}
		}
	}

	/// Calls the method of that name on every script, as PUN's callbacks go.
	private static void Broadcast(string methodName, params object[] args)
	{
		foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
		{
			Send(script, methodName, args);
		}
	}

	private static void Send(MonoBehaviour script, string methodName, object[] args)
	{
		if (script == null)
		{
			return;
		}
		MethodInfo method = FindCallback(script.GetType(), methodName, args.Length);
		if (method == null)
		{
			return;
		}
		try
		{
			method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
		}
		catch (TargetInvocationException e)
		{
			Debug.LogException(e.InnerException);
		}
	}

	/// The most derived method of that name taking these arguments, or none.
	private static MethodInfo FindCallback(Type type, string methodName, int argCount)
	{
		var key = (type, methodName, argCount);
		MethodInfo found;
		if (callbacks.TryGetValue(key, out found))
		{
			return found;
		}
		for (Type t = type; t != null && found == null; t = t.BaseType)
		{
			foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				int count = method.GetParameters().Length;
				if (method.Name == methodName && (count == argCount || count == 0))
				{
					found = method;
					if (count == argCount)
					{
						break;
					}
				}
			}
		}
		callbacks[key] = found;
		return found;
	}
}

/// Pumps the cloud's answers each frame; lives on a hidden object kept across scenes.
internal class PhotonCloudStandIn : MonoBehaviour
{
	private void Update()
	{
		PhotonNetwork.DispatchIncoming();
	}
}
