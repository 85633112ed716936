/*
 * Steps a material's texture through Rows vertically stacked frames. Start scales the texture to
 * one frame's height, and Update moves the offset by one frame every Delay seconds, wrapping back
 * to the first frame.
 */
using UnityEngine;

//flip textures that have multiple frames in virtical order.
public class SheetAnimation : MonoBehaviour
{
    [SerializeField] int Rows = 1;
    [SerializeField] float Delay;

    Material mat;
    float    delayLeft;
    int      index;
	
    void Start()
    {
        Renderer renderer = GetComponent<Renderer>();
        if (renderer)
        {
            mat = GetComponent<Renderer>().material;
            if (mat)
            {
                // With Rows = 4 the scale is (1, 0.25), so one quarter of the texture, a single
                // frame, is visible.
                mat.mainTextureScale =  new Vector2(1f ,1f /(float)Rows);
            }
        }
    }
    
    void Update()
    {
        //tick the animation
        delayLeft -= Time.deltaTime;
        if (delayLeft <= 0)
        {
            delayLeft = Delay;
            if (mat)
            {
                // Offset y is index/Rows: frame 2 of 4 gives 0.5. Resetting delayLeft to Delay
                // drops any overshoot, so each Update advances at most one frame.
                mat.mainTextureOffset = new Vector2(0f,(float)index/(float)Rows);
                index++;
				
                if (index >= Rows)
                {
                    index = 0;
                }
            }
        }
    }
}
