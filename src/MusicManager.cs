using UnityEngine;

public class MusicManager : MonoBehaviour
{
    // Wired in the scene with the buy sound as its clip.
    public AudioSource buySound;

    public void BuyAlly()
    {
        buySound.Play();
    }
}
