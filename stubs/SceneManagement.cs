// Stand-in for Unity's UnityEngine.SceneManagement, which BaseController imports and doesn't use. A
// namespace reaches another assembly only through a type.
namespace UnityEngine.SceneManagement {
    class SceneManager {
    }
}
