// Stand-in for the Swift Shadows asset's ExposedDictionary: a Dictionary.
using System.Collections.Generic;

namespace IxdaRen.SwiftShadows.Internal
{
	public class ExposedDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
		public ExposedDictionary(IEqualityComparer<TKey> comparer) : base(comparer)
		{
		}
	}
}
