/*
 * On the first trigger entry by anything, removes every constraint from manInBlack so physics can
 * move it freely, and plays a sound.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class CoffinShock : MonoBehaviour
{
    public Rigidbody2D manInBlack;

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (!done)
        {
            manInBlack.constraints = RigidbodyConstraints2D.None;
            MasterAudio.PlaySoundAndForget("ButtonCancel");
            done = true;
        }
    }

    private bool done;
}
