/*
 * Drops "Cube"-tagged objects entering this trigger: they are unparented and handed to physics.
 */
using UnityEngine;

public class falldown : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Cube")
        {
            col.gameObject.transform.parent = null;
            col.GetComponent<Rigidbody>().isKinematic = false;
        }
    }
}
