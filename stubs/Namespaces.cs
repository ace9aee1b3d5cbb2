// Stand-in for Unity namespaces that the scripts in src/ name by `using` only. Compiled into the
// game itself, since an empty namespace does not reach another assembly.
namespace UnityEngine.AI
{
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.Advertisements
{
}
