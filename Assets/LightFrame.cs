/*
 * Steps the main texture's horizontal offset through totalFrams equal slices at most sixty times a
 * second, wrapping back to the first slice.
 */
using UnityEngine;

[System.Serializable]
public class LightFrame : MonoBehaviour
{
    
    int nowFram = 0;
    float fps = 60;
    public int totalFrams = 20;

    float time = 0;

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        time += Time.deltaTime;

        if ( time < (1f/fps))
        {
            return;
        }
        // With 20 frames, frame 5 gives offset 0.25.
        gameObject.renderer.material.SetTextureOffset("_MainTex", new Vector2( 1f / totalFrams * nowFram , 0));
        nowFram++;
        time = 0;
        if (nowFram >= totalFrams)
            nowFram = 0;
    }


}
