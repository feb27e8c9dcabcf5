// The track scenes (_Track, _Rockingham, _City): what Unity's track scenes hold for a race.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void Tracks()
		{
		}
	}
}
