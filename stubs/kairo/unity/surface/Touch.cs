// Stand-in for the framework's touch types: TouchOption (how a touch area behaves), TouchComponent and TouchEvent.
namespace kairo.unity.surface {
	public class TouchOption {
		// Flags given to Create(int) or Flag(int).
		public int flags;
		// Values given to Create(int[]) (e.g. list length and rows shown).
		public int[] values;
		// Arguments given to Drag(...).
		public int[] drag;
		// Extra touch margin around the area: left, right, top, bottom (the callers' order).
		public int[] margin;

		public static TouchOption Create() {
			return new TouchOption();
		}

		public static TouchOption Create(int flags) {
			TouchOption o = new TouchOption();
			o.flags = flags;
			return o;
		}

		public static TouchOption Create(int[] values) {
			TouchOption o = new TouchOption();
			o.values = values;
			return o;
		}

		public static TouchOption Drag(params int[] args) {
			TouchOption o = new TouchOption();
			o.drag = args;
			return o;
		}

		public TouchOption Margin(int left, int right, int top, int bottom) {
			margin = new int[] { left, right, top, bottom };
			return this;
		}

		public TouchOption Flag(int flag) {
			flags |= flag;
			return this;
		}
	}

	public class TouchComponent {
		public int id;
		public int value;

		public TouchComponent(int id, int value) {
			this.id = id;
			this.value = value;
		}
	}

	public class TouchEvent {
		public const int COMP_CAMERA = 1;

		public int type;
		public TouchComponent component;

		public TouchEvent(int type, TouchComponent component) {
			this.type = type;
			this.component = component;
		}
	}
}
