/*
 * Spins the object about its local up axis, speed degrees per second.
 */
using UnityEngine;

public class kupdondurme: MonoBehaviour {

    public int speed = 80;

    void Update () {

        transform.Rotate(Vector3.up, speed * Time.deltaTime);

    }
}
