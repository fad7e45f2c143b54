// Stand-in for Vuforia, which needs a camera and the engine: a virtual button whose press and
// release the host triggers, as the camera would on seeing a hand cover it and leave it.
using UnityEngine;

namespace Vuforia
{
    public interface IVirtualButtonEventHandler
    {
        void OnButtonPressed(VirtualButtonBehaviour vb);
        void OnButtonReleased(VirtualButtonBehaviour vb);
    }

    public class VirtualButtonBehaviour : MonoBehaviour
    {
        readonly List<IVirtualButtonEventHandler> handlers = new List<IVirtualButtonEventHandler>();
        public string VirtualButtonName => name;
        public void RegisterEventHandler(IVirtualButtonEventHandler handler) => handlers.Add(handler);
        public void Press() { foreach (var handler in handlers) handler.OnButtonPressed(this); }
        public void Release() { foreach (var handler in handlers) handler.OnButtonReleased(this); }
    }
}
