// Stand-in for the post-processing stack's GraphicsUtils, not its maker's code: Destroy, which
// MaterialFactory.Dispose calls on each cached material.
namespace UnityEngine.PostProcessing
{
    public static class GraphicsUtils
    {
        public static void Destroy(Object obj)
        {
            if (obj != null)
                obj.destroyed = true;
        }
    }
}
