/*
 * Keeps a stone constrained until its body passes x = changeX. It then, once only, moves the stone
 * to the Default layer, removes all constraints and sets drag to zero so it can move freely.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class BigStone : MonoBehaviour
{
    public float changeX;

    public void Start()
    {
        body = GetComponent<Rigidbody2D>();
    }

    public void Update()
    {
        if (done)
        {
            return;
        }

        if (body.position.x > changeX) {
            gameObject.layer = LayerMask.NameToLayer("Default");
            body.constraints = RigidbodyConstraints2D.None;
            body.drag = 0;

            done = true;
        }
    }
    
    private Rigidbody2D body;

    private bool done;
}
