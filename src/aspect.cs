/*
 * Fits the camera's viewport to a centred 16:9 area once at start, leaving bars above and below or
 * at the sides.
 */
using UnityEngine;

public class aspect : MonoBehaviour
{
    private Camera camera;

    // Use this for initialization
    void Start()
    {
        camera = gameObject.GetComponent<Camera>();
        float target_aspect = 16.0f / 9.0f;
        float window_aspect = (float)Screen.width / (float)Screen.height;
        float scale_height = window_aspect / target_aspect;

        // if scale height is less than 1
        if (scale_height < 1.0f)
        {
            Rect rect = camera.rect;

            rect.width = 1.0f;
            rect.height = scale_height;
            rect.x = 0;
            rect.y = (1.0f - scale_height) / 2.0f;

            camera.rect = rect;
        }
        else
        {
            // A 2:1 window gives 1.125, so width is about 0.889, centred at x about 0.056.
            float scale_width = 1.0f / scale_height;

            Rect rect = camera.rect;

            rect.width = scale_width;
            rect.height = 1.0f;
            rect.x = (1.0f - scale_width) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
