// The track scenes (_Track, _Rockingham, _City): what Unity's track scenes hold for a race, and the race menu of the garage.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>Lane centres: the cars drive along +z, the left lane at x below -1, the right at x above 1 (Vehicle's lane boxes are 2 to 7 off the centre line).</summary>
		const float LaneX = 4.5f;

		/// <summary>
		/// Where the car stands staged: Vehicle holds a throttled car at z 0 while its tree is idle and times
		/// 60 ft, 660 ft and 1320 ft at z 26, 213 and 426 from the run clock, which starts when the car's
		/// "Stage" collider leaves the stage beam. The beams are laid for that collider at StageZ ahead of the
		/// car's origin: pre-stage and stage overlap at the line, and the stage beam runs a metre past it.
		/// </summary>
		const float StageZ = 0f, PreStageFrom = -1.2f, StageFrom = -0.4f, StageTo = 1f;

		/// <summary>The car prefab's spawn in each lane, in the burnout box behind the line (below z -25, where replay cameras start).</summary>
		const float SpawnZ = -27f;

		static void Tracks()
		{
			foreach (string track in new[] { "_Track", "_Rockingham", "_City" })
				Scene(track, () => BuildTrack(track));
			// The tyre smoke the cars leave while spinning, gone after 15 s.
			Prefab("TireSmoke", root => root.AddComponent<DestroyBurnout>());
			// The chutes Vehicle fits at its ChuteLocation: packed, deployed and dropped by ChuteAnimation's clips, a dual chute with a set of ropes per canopy.
			foreach (string chute in new[] { "ChuteSingle", "ChuteSingleFED", "ChuteDual", "ChuteDualFED" })
				Prefab(chute, root =>
				{
					root.AddComponent<Animation>();
					root.AddComponent<ChuteAnimation>();
					foreach (string canopy in chute.StartsWith("ChuteDual") ? new[] { "CanopyLeft", "CanopyRight" } : new[] { "Canopy" })
						Child(root, canopy, typeof(ChuteSingle));
				});
		}

		/// <summary>The race menu and its time ticket screen in the garage.</summary>
		static void GarageRacing() => Obj("RacingMenu", typeof(RacingMenu));

		static void BuildTrack(string track)
		{
			MainCamera("Main Camera");
			Obj("Directional Light", typeof(Light));

			RacingInGame racing = Obj("RacingInGame", typeof(RacingInGame)).GetComponent<RacingInGame>();
			racing.SpawnLeft = At("SpawnLeft", null, -LaneX, 0.6f, SpawnZ).transform;
			racing.SpawnRight = At("SpawnRight", null, LaneX, 0.6f, SpawnZ).transform;
			racing.Spawn = new[] { racing.SpawnLeft, racing.SpawnRight };

			GameObject timing = Obj("TimingSystem", typeof(TimingSystem));
			TimingSystem ts = timing.GetComponent<TimingSystem>();
			ts.ETSignLeft = Child(timing, "ETSignLeft", typeof(TextMesh));
			ts.MPHSignLeft = Child(timing, "MPHSignLeft", typeof(TextMesh));
			ts.WinSignLeft = Child(timing, "WinSignLeft", typeof(TextMesh));
			ts.ETSignRight = Child(timing, "ETSignRight", typeof(TextMesh));
			ts.MPHSignRight = Child(timing, "MPHSignRight", typeof(TextMesh));
			ts.WinSignRight = Child(timing, "WinSignRight", typeof(TextMesh));
			ts.TimeTicketLeftLeft = Child(timing, "TimeTicketLeftLeft", typeof(TextMesh));
			ts.TimeTicketLeftCenter = Child(timing, "TimeTicketLeftCenter", typeof(TextMesh));
			ts.TimeTicketLeftRight = Child(timing, "TimeTicketLeftRight", typeof(TextMesh));
			ts.TimeTicketRightLeft = Child(timing, "TimeTicketRightLeft", typeof(TextMesh));
			ts.TimeTicketRightCenter = Child(timing, "TimeTicketRightCenter", typeof(TextMesh));
			ts.TimeTicketRightRight = Child(timing, "TimeTicketRightRight", typeof(TextMesh));

			// The beams and lane boxes, per lane; the car's "Stage" collider sets them off.
			foreach (float side in new[] { -1f, 1f })
			{
				bool left = side < 0;
				Beam(left ? "TreeOnLeft" : "TreeOnRight", left ? typeof(TreeOnLeft) : typeof(TreeOnRight), side, SpawnZ - 5f, StageTo + 6f);
				Beam(left ? "PreStageLeft" : "PreStageRight", left ? typeof(PreStageLeft) : typeof(PreStageRight), side, PreStageFrom, StageFrom + 0.4f);
				Beam(left ? "StageLeft" : "StageRight", left ? typeof(StageLeft) : typeof(StageRight), side, StageFrom, StageTo);
				Beam(left ? "BackUpLeft" : "BackUpRight", left ? typeof(BackUpLeft) : typeof(BackUpRight), side, StageTo, StageTo + 6f);
			}
			// Leaving the burnout box starts a fresh pass; the water box's blocker stands while a car is in it.
			Beam("ResetTiming", typeof(ResetTiming), 0f, SpawnZ - 3f, SpawnZ + 4f, 2f * LaneX + 5f);
			Beam("LockTrack", typeof(LockTrack), 0f, SpawnZ - 3f, SpawnZ + 4f, 2f * LaneX + 5f);

			Obj("ReplayControl", typeof(ReplayControl));
			Obj("CompBio", typeof(CompBio));
			ARRig();

			// Ambience: the crowd's camera flashes down the stands, marquee, beacons and the safety truck's sirens.
			Obj("CameraFlashLeft", typeof(CameraFlash));
			Obj("CameraFlashRight", typeof(CameraFlash));
			Obj("Marquee", typeof(Marquee));
			Obj("FlashingLights", typeof(FlashingLights));
			Obj("Sirens", typeof(Sirens));
			if (track == "_City")
			{
				// The street's tree lamps and traffic light.
				Obj("TimingSystemLights", typeof(TimingSystemLights));
				Obj("RedLight1", typeof(RedLight1));
			}
			else
				Obj("WeldingLights", typeof(WeldingLights));
		}

		static GameObject At(string name, System.Type script, float x, float y, float z)
		{
			GameObject go = script == null ? Obj(name) : Obj(name, script);
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		/// <summary>A trigger box across a lane (side -1 left, 1 right, 0 both) from z to z, for the car's "Stage" collider standing at StageZ ahead of its origin.</summary>
		static void Beam(string name, System.Type script, float side, float fromZ, float toZ, float width = 5f)
		{
			GameObject go = At(name, script, side * LaneX, 1f, StageZ + (fromZ + toZ) / 2f);
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(width, 2f, toZ - fromZ);
		}
	}
}
