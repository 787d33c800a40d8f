// Stand-in for the framework's MeshManager: keeps the depth set for what is drawn next.
namespace kairo.unity.graphics {
	public class MeshManager {
		private int depth_;
		private bool depthTest_;

		public void SetDepth(int depth, bool test) {
			depth_ = depth;
			depthTest_ = test;
		}
	}
}
