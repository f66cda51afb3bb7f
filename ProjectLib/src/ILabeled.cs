/*
 * Contract for objects holding Label values that can be added, tested and removed.
 */
using System.Collections.Generic;

namespace ProjectLib {
	public interface ILabeled {
		void AddLabel( Label label );
		bool HasLabel( Label label );
		List<Label> Labels { get; }
		void RemoveLabel( Label label );
	}
}
