// Stand-in for java.util.Vector (untyped elements).
using System.Collections.Generic;

namespace java.util {
	public class Vector {
		private readonly List<object> items_ = new List<object>();

		public void AddElement(object obj) {
			items_.Add(obj);
		}

		public object ElementAt(int index) {
			return items_[index];
		}

		public int Size() {
			return items_.Count;
		}
	}
}
