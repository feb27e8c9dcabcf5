// Stand-in for Photon PUN classic's PhotonView, PhotonStream, PhotonMessageInfo and PhotonPlayer.
using System.Collections.Generic;
using UnityEngine;

public class PhotonView : MonoBehaviour
{
	public int viewID;

	public int ownerId;

	public object[] instantiationData;

	/// Views that PhotonNetwork.Instantiate made belong to their creator; scene views to the master client.
	public bool isMine
	{
		get { return ownerId == 0 ? PhotonNetwork.isMasterClient : ownerId == PhotonNetwork.player.ID; }
	}

	public static PhotonView Get(Component component)
	{
		PhotonView view = component.GetComponent<PhotonView>();
		// Scripts on an object that PhotonNetwork.Instantiate is making see its view from Awake on.
		if (PhotonNetwork.instantiating != null && (view == null || view.viewID == 0))
		{
			if (view == null)
			{
				// PUN's Get never adds a view, but this one does while Instantiate runs.
				view = component.gameObject.AddComponent<PhotonView>();
			}
			PhotonNetwork.instantiating.Invoke(view);
		}
		return view;
	}
}

public class PhotonStream
{
	private readonly List<object> data = new List<object>();

	private int readIndex;

	public PhotonStream(bool write)
	{
		isWriting = write;
	}

	public bool isWriting { get; private set; }

	public void SendNext(object obj)
	{
		if (!isWriting)
		{
			Debug.LogError("Error: you cannot write/send to a stream that is being read.");
			return;
		}
		data.Add(obj);
	}

	public object ReceiveNext()
	{
		if (isWriting)
		{
			Debug.LogError("Error: you cannot read this stream that you are writing!");
			return null;
		}
		return data[readIndex++];
	}

	public void Serialize(ref Vector3 obj)
	{
		if (isWriting)
		{
			data.Add(obj);
		}
		else if (readIndex < data.Count)
		{
			obj = (Vector3)data[readIndex++];
		}
	}

	public void Serialize(ref Quaternion obj)
	{
		if (isWriting)
		{
			data.Add(obj);
		}
		else if (readIndex < data.Count)
		{
			obj = (Quaternion)data[readIndex++];
		}
	}
}

public struct PhotonMessageInfo
{
	public PhotonMessageInfo(PhotonPlayer player, double timestamp)
	{
		sender = player;
		this.timestamp = timestamp;
	}

	public PhotonPlayer sender { get; private set; }

	public double timestamp { get; private set; }

	public override string ToString()
	{
		return sender + " at " + timestamp;
	}
}

public class PhotonPlayer
{
	public PhotonPlayer(int actorID)
	{
		ID = actorID;
	}

	public int ID { get; internal set; }

	public override string ToString()
	{
		return "#" + ID;
	}
}
