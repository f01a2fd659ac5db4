// Stand-ins, not the makers' code: the game's scripts only name these namespaces in using lines,
// so each holds one empty type for the using to compile.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
    }
}

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController
    {
    }
}
