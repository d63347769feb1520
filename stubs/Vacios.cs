// Stand-ins for TMPro, OurMobile.UI and UnityEngine.Animations: only `using` lines name them, so
// each holds one internal marker, which lets another assembly name the namespace.
namespace TMPro
{
    static class Vacio
    {
    }
}

namespace OurMobile.UI
{
    static class Vacio
    {
    }
}

namespace UnityEngine.Animations
{
    static class Vacio
    {
    }
}
