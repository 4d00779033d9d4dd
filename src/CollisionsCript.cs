/*
 * Sets the PlayerPrefs key "vaue" to 1 when this object touches "Ground", and back to 0 at Start
 * or on touching a "Player"-tagged collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class CollisionsCript : MonoBehaviour
{
    public bool checkcollision;
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("vaue", 0);
    }

    public void OnCollisionEnter(Collision col)
    {

        if (col.collider.tag.Equals("Player"))
        {
            PlayerPrefs.SetInt("vaue", 0);
        }
        else if (col.collider.tag.Equals("Ground"))
        {
            PlayerPrefs.SetInt("vaue", 1);
            Debug.Log(gameObject.name);
        }
    }
}
