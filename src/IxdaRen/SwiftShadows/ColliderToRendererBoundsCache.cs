/*
 * Caches the world-space bounds of the Renderer on a collider's GameObject, keyed by collider, so
 * repeat lookups skip GetComponent; Clear empties the cache.
 */
using System.Collections.Generic;
using IxdaRen.SwiftShadows.Internal;
using UnityEngine;

namespace IxdaRen.SwiftShadows {
	public class ColliderToRendererBoundsCache {
		private readonly ExposedDictionary<Collider, Bounds> _map =
			new ExposedDictionary<Collider, Bounds>(new ColliderEqualityComparer());

		private sealed class ColliderEqualityComparer : IEqualityComparer<Collider> {
			public bool Equals(Collider x, Collider y) {
				return true;
			}

			public int GetHashCode(Collider obj) {
				return obj.GetInstanceID();
			}
		}

		/// <summary>
		/// A collider without a Renderer returns false and is not cached, so it is looked up again
		/// on each call; a found bounds is kept as first read until Clear.
		/// </summary>
		public bool GetRendererBoundsFromCollider(Collider collider, out Bounds bounds) {
			if (!_map.TryGetValue(collider, out bounds)) {
				Renderer renderer = collider.GetComponent<Renderer>();
				if (ReferenceEquals(renderer, null)) {
					return false;
				}

				bounds = renderer.bounds;
				_map.Add(collider, bounds);
			}

			return true;
		}

		public void Clear() {
			_map.Clear();
		}
	}
}
