// Stand-in for Photon PUN classic's Photon.MonoBehaviour and Photon.PunBehaviour script bases.
namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		/// The PhotonView on this GameObject.
		public PhotonView photonView
		{
			get { return PhotonView.Get(this); }
		}
	}

	public class PunBehaviour : Photon.MonoBehaviour
	{
		public virtual void OnDisconnectedFromPhoton()
		{
		}

		public virtual void OnConnectionFail(DisconnectCause cause)
		{
		}

		public virtual void OnFailedToConnectToPhoton(DisconnectCause cause)
		{
		}
	}
}
