/*
 * First-person controller: each frame, unless the pause flag is set, it scales the movement axes
 * by walk or run speed, carries vertical velocity between frames for jumping and gravity, and
 * moves the CharacterController. It then applies mouse look, with clamped pitch on the camera and
 * yaw on the body.
 */
using UnityEngine;

public class chodzenie : MonoBehaviour
{
    /// <summary>
    /// These speeds are static, so every instance shares them and other code can change them
    /// without a reference to this component.
    /// </summary>
    public static float walkingSpeed = 3f;
    public static float runningSpeed = 6f;
    public static float jumpSpeed = 0f;
    public float gravity = 20f;
    public Camera playerCamera;
    public float lookSpeed = 2f;
    public float lookXLimit = 45f;
    private CharacterController characterController;
    private Vector3 moveDirection = Vector3.zero;
    private float rotationX;

    [HideInInspector]
    public bool canMove = true;

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        characterController = GetComponent<CharacterController>();
    }

    void Update()
    {
        if (menupauzy.wcisniete)
            return;
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        Vector3 right = transform.TransformDirection(Vector3.right);
        bool isRunning = Input.GetKey(KeyCode.LeftShift);
        // With canMove false both speeds are 0, but gravity and the Move call still apply.
        float curSpeedX = canMove ? (isRunning ? runningSpeed : walkingSpeed) * Input.GetAxis("Vertical") : 0;
        float curSpeedY = canMove ? (isRunning ? runningSpeed : walkingSpeed) * Input.GetAxis("Horizontal") : 0;
        // Vertical velocity is saved before moveDirection is rebuilt from horizontal input, so
        // falling speed builds up across frames instead of resetting.
        float movementDirectionY = moveDirection.y;
        moveDirection = (forward * curSpeedX) + (right * curSpeedY);

        if (Input.GetButton("Jump") && canMove && characterController.isGrounded)
        {
            // A jump sets vertical velocity to jumpSpeed, which starts at 0 here.
            moveDirection.y = jumpSpeed;
        }
        else
        {
            moveDirection.y = movementDirectionY;
        }

        if (!characterController.isGrounded)
        {
            moveDirection.y -= gravity * Time.deltaTime;
        }

        characterController.Move(moveDirection * Time.deltaTime);

        if (canMove)
        {
            rotationX += -Input.GetAxis("Mouse Y") * lookSpeed;
            // Example: with lookSpeed 2, pitch 0 and a Mouse Y of 30, rotationX becomes -60 and is
            // clamped to -45.
            rotationX = Mathf.Clamp(rotationX, -lookXLimit, lookXLimit);
            playerCamera.transform.localRotation = Quaternion.Euler(rotationX, 0, 0);
            transform.rotation *= Quaternion.Euler(0, Input.GetAxis("Mouse X") * lookSpeed, 0);
        }
    }
}
