// Stand-in for DOTween's DG.Tweening, which BaseController imports and doesn't use. A namespace reaches
// another assembly only through a type.
namespace DG.Tweening {
    class DOTween {
    }
}
