/*
 * Follows the player craft. Start keeps the camera's offset to the player, and LateUpdate holds
 * it while Folow is on. Player.OnDie turns Folow off; OnReplay puts the camera back at its start
 * position and follows again.
 */
using UnityEngine;

public class CameraFolow : MonoBehaviour
{
    public static CameraFolow Instance;
    public bool Folow = true;
    private Vector3 offset;
    private Vector3 startPost;
    private void Awake()
    {
        Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        startPost = transform.position;
        offset = transform.position - Player.Instance.transform.position;
    }
    void LateUpdate()
    {
        if (Folow)
        {
            transform.position = Player.Instance.transform.position + offset;
        }
    }
    public void OnReplay()
    {
        transform.position = startPost;
        Folow = true;
    }
}
