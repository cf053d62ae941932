/*
 * Moves the attached camera while direction or zoom flags are set, with a per-axis counter that
 * grows each frame the flag is held, so motion speeds up the longer a direction stays active.
 * Update does nothing while RTController.selectedObject is set. Releasing mouse button 0 clears
 * every flag. The static mee exposes the instance that Start registered.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{

    private GUITexture maincircle;
    private GUITexture camerabutton;
    private GUITexture leftbutton;
    private GUITexture rightbutton;
    private GUITexture upbutton;
    private GUITexture downbutton;

    /// <summary>
    /// Per-axis speed counters that start at 1 in Start and step by 2 per active frame. The active
    /// axis moves by counter*deltaTime/10, and the other two drift by counter*deltaTime/1000.
    /// </summary>
    int x;
    int y;
    int z;

    bool LeftPressed;
    bool RightPressed;
    bool UpPressed;
    bool DownPressed;
    bool ZoominPressed;
    bool ZoomoutPressed;
    bool zoomend;
    bool nottouch;

    public GameObject CamCtrs;

    public static MainCamera mee;

    void Start()
    {
        
        x = 1;
        y = 1;
        z = 1;
        mee = this;

    }

    void Update()
    {

        // While an object is selected, the flags are neither cleared nor applied this frame.
        if (RTController.selectedObject) return;

            if (Input.GetMouseButton(0))
            {
                nottouch = false;
            }
            else
            {
                nottouch = true;
            }

            // Once the mouse button is released, every direction flag is cleared.
            if (nottouch)
            {
                // zoomend is set once z exceeds 99 and cleared once z drops below 2, and it is
                // only updated while the button is up.
                if (z > 99)
                {
                    zoomend = true;
                }

                if (z < 2)
                {
                    zoomend = false;
                }

                UpPressed = false;
                DownPressed = false;
                LeftPressed = false;
                RightPressed = false;
                ZoominPressed = false;
                ZoomoutPressed = false;

            }

            
                // Example: with x = 1, the first right frame makes x = 3 and moves 3*deltaTime/10;
                // the next moves 5*deltaTime/10.
                if (RightPressed)
                {
                    x += 2;

                    transform.Translate(x * Time.deltaTime / 10, y * Time.deltaTime / 1000,
                                         z * Time.deltaTime / 1000);
                }

                // The x > 1 guard keeps x from going negative; x starts at 1 and steps by 2, so it
                // stays odd.
                if (LeftPressed && x > 1)
                {
                    x -= 2;
                    transform.Translate(-x * Time.deltaTime / 10, y * Time.deltaTime / 1000,
                                             z * Time.deltaTime / 1000);

                }
                if (UpPressed)
                {
                    y += 2;
                    transform.Translate(x * Time.deltaTime / 1000, y * Time.deltaTime / 10,
                                             z * Time.deltaTime / 1000);
                }


                if (DownPressed && y > 1)
                {
                    y -= 2;

                    transform.Translate(x * Time.deltaTime / 1000, -y * Time.deltaTime / 10,
                                             z * Time.deltaTime / 1000);

                }

                // The z < 100 test caps the counter: from odd values, z = 99 passes and becomes
                // 101, then stops.
                if (ZoominPressed && z < 100)
                {
                    z += 2;
                    transform.Translate(x * Time.deltaTime / 1000, y * Time.deltaTime / 1000,
                                             z * Time.deltaTime / 10);
                }

                if (ZoomoutPressed)
                {
                    print(z + "red");
                    // The z > 1 guard keeps the counter at 1 or above; the print above still runs
                    // each frame regardless.
                    if (z > 1)
                    {
                        z -= 2;
                        transform.Translate(x * Time.deltaTime / 1000, y * Time.deltaTime / 1000,
                                                   -z * Time.deltaTime / 10);
                    }
                }
            

        }

    }
