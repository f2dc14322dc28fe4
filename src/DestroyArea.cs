/*
 * Destroys any object that enters the trigger on the SpecialObject layer; other objects pass
 * through untouched. The layer index is looked up once in Start.
 */
using UnityEngine;

public class DestroyArea : MonoBehaviour {
    public void Start() {
        specialLayer = LayerMask.NameToLayer("SpecialObject");
    }

    public void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.layer == specialLayer) {
            Destroy(other.gameObject);
        }
    }

    private int specialLayer;
}
