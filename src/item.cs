/*
 * A boost pickup. While enabled, it times itself out and reshapes its trigger box. When a
 * "player"-tagged collider touches it, it plays a sound, adds 500 to the parent Player's gauge and
 * fires the HUD "add" trigger. Any disable decrements CreateMap.instance.itemAtive and cancels its
 * pending timeout and box resets, so a pickup placed again from the ring keeps only its new ones.
 */
using UnityEngine;

public class item : MonoBehaviour
{
    Transform child;
    int check =0;
    // Start is called before the first frame update
    void Start()
    {
        child = transform.GetChild(1);
    }
    void DelayFalse()
    {
        this.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
    }
    private void OnDisable()
    {
        CreateMap.instance.itemAtive--;
        CancelInvoke();
    }
    private void OnEnable()
    {
        // Lifetime shrinks as SpeedMove grows: 9 seconds at SpeedMove 1.
        Invoke("DelayFalse", 10 - Player.Instance.SpeedMove);
        check = 0;
       
        Invoke("OnCheckBox", 0.1f);
        Invoke("OnCheckBox", 0.3f);
      
    }
    /// <summary>
    /// The large box is used only while check is 0, which each enable sets. Either branch leaves
    /// check at 1, so the later call of the pair keeps the small box.
    /// </summary>
    void OnCheckBox()
    {
        if(check ==0)
        {
            GetComponent<BoxCollider>().center = new Vector3(0.4f, -0.2f,0);
            GetComponent<BoxCollider>().size = new Vector3(8, 6, 10);
        }
        else
        {
            GetComponent<BoxCollider>().center = new Vector3(0.019f, -0.156f, 0);
            GetComponent<BoxCollider>().size = new Vector3(3.4f, 3.4f,1);
            check = 0;
        }
        check++;
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("player"))
        {
            SoundManager.Instance.speed.Play();
            this.gameObject.SetActive(false);
            other.transform.parent.GetComponent<Player>().speedRotay += 500;
            Uimanager.Instance.transform.GetChild(0).GetComponent<Animator>().SetTrigger("add");
        }
        if (other.gameObject.CompareTag("die"))
        {
            this.gameObject.SetActive(false);
        }
    }
}
