using UnityEngine;

[System.Serializable]
public class ItemInit : MonoBehaviour
{
    double angleY = 0;
    public int angleX=0;
    

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        // Turns the object backwards by 100 degrees per second, whatever the frame rate.
        angleY -= (Time.deltaTime * 100);
        transform.rotation = Quaternion.Euler(angleX, (float)angleY, 0);
    }


}
