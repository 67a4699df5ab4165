// Stand-in for Unity's Material: the scripts only keep and hand back references to one.
namespace UnityEngine {
    public class Material {
    }
}
