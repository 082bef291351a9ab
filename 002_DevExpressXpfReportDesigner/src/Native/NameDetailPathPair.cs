/*
 * Identifies an item by a fixed name plus a changeable detail path, and compares by both values.
 */
using DevExpress.Utils;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class NameDetailPathPair {
		public string Name { get { return name; } }
		public string DetailPath { get; set; }
		readonly string name;
		public NameDetailPathPair(NameDetailPathPair nameDetailPathPair) {
			Guard.ArgumentNotNull(nameDetailPathPair, "nameDetailPathPair");
			name = nameDetailPathPair.Name;
			DetailPath = nameDetailPathPair.DetailPath;
		}
		public NameDetailPathPair(string name, string detailPath) {
			this.name = name;
			DetailPath = detailPath;
		}
		public override bool Equals(object obj) {
			var another = obj as NameDetailPathPair;
			// Two pairs are equal when both Name and DetailPath match. The hash is built from the
			// same two strings: for example, Name "Left" with an empty path hashes "Left_".
			return !ReferenceEquals(another, null) && another.DetailPath == DetailPath && another.Name == Name;
		}
		public override int GetHashCode() {
			return string.Format("{0}_{1}", Name, DetailPath).GetHashCode();
		}
	}
}
