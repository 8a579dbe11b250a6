/*
 * Keeps the camera trailing a target at a set distance and height, easing its yaw and height
 * toward the target's each frame before aiming at it.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    /// <summary>
    /// LateUpdate runs after every Update, so the camera follows the target's final pose for the
    /// frame.
    /// </summary>
    void LateUpdate () {
       if (!target)
            return;
        
        var wantedRotationAngle = target.eulerAngles.y;
        var wantedHeight = target.position.y + height;
        
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;

        // The step is damping times frame time: rotationDamping 3 at 60 fps closes about 5% of the
        // angle gap per frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        transform.position = target.position;
        // Only the eased yaw is used here, so the target's pitch and roll never tilt the offset.
        transform.position -= currentRotation * Vector3.forward * distance;

        transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

        transform.LookAt(target);
    }
}
