// Stand-in for the engine's UnityEngine.EventSystems pointer-click types.
namespace UnityEngine.EventSystems {
	public class PointerEventData {
	}

	public interface IPointerClickHandler {
		void OnPointerClick(PointerEventData eventData);
	}
}
