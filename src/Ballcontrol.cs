using UnityEngine;

public class Ballcontrol : MonoBehaviour
{
    public float SpeedAll;
    public static bool setmovementstop;
    void Start()
    {
        // A static outlives Retry's reload of the scene.
        setmovementstop = false;
    }
    void Update()
    {
        if (transform.position.y < -1)
        {
            setmovementstop = true;
        }
    }
}
