using UnityEngine;

public class Animation_Testing : MonoBehaviour
{
    Animator anim;

    void Start()
    {
        // Cached once in Start; Update assumes an Animator sits on this same GameObject.
        anim = GetComponent<Animator>();
    }
    void Update()
    {
        if (Input.GetKeyDown("r"))
        {
            anim.SetBool("RightFire", true);
            anim.SetBool("LeftFire", false);
            anim.SetBool("Idle", false);

            print("yes");
        }
        if (Input.GetKeyDown("l"))
        {
            
            
            anim.SetBool("LeftFire", true);
            anim.SetBool("RightFire", false);
            anim.SetBool("Idle", false);
            print("yes");
        }
        if (Input.GetKeyDown("i"))
        {
            anim.SetBool("Idle", true);
            print("yes");
            anim.SetBool("IdleFire", false);
            anim.SetBool("LeftFire", false);
            anim.SetBool("RightFire", false);

        }
        if (Input.GetKeyDown("f"))
        {
            anim.SetBool("IdleFire", true);
            print("yes");
            anim.SetBool("Idle", false);
            anim.SetBool("LeftFire", false);
            anim.SetBool("RightFire", false);
        }
    }
}
