// Stand-ins for DOTween (DG.Tweening) and the store plugin (Stores): the scripts import these
// namespaces and use nothing in them, so each only has to exist.
namespace DG.Tweening
{
    class Namespace { }
}

namespace Stores
{
    class Namespace { }
}
