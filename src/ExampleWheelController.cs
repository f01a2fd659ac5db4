using UnityEngine;
using UnityEngine.PostProcessing;

/// <summary>
/// A minimal wheel controller.
/// </summary>
public class ExampleWheelController : MonoBehaviour
{
    public float acceleration;
    public Renderer motionVectorRenderer;

    private Rigidbody m_Rigidbody;

    // We want to display a fake motion blur on tires to match the truck motion blur.
    // Instead of re-rendering the whole scene in a custom pass, we can instead fake it
    // using the camera motion vector texture as a source of truth. This is cheaper and easier to do.
    // Caveat: works well only if the camera is directly attached to the object you're trying to fake
    // the blur on, else you'll have a frame delay in the blur or you will get incorrect vectors.
    static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        // Raises the spin cap to 100 so the wheel can turn fast. The blur amount below divides by
        // the same 100.
        m_Rigidbody.maxAngularVelocity = 100f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Torque is around local X: negative for UpArrow, positive for DownArrow. UpArrow wins
            // if both are held. Acceleration mode ignores mass.
            m_Rigidbody.AddRelativeTorque(new Vector3(-1f * acceleration, 0f, 0f), ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1f * acceleration, 0f, 0f), ForceMode.Acceleration);
        }

        // Fake motion blur using the camera motion vector buffer
        float amount = -m_Rigidbody.angularVelocity.x / 100f;
        // A spin of -25 rad/s gives amount 0.25, which is already the clamp limit. Anything faster
        // shows the same blur.
        if (motionVectorRenderer)
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(amount, -.25f, .25f));
    }
}
