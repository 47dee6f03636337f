using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public Transform target;
    Transform trans;
    // Start is called before the first frame update
    void Start()
    {
        trans=GetComponent<Transform>();
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Follows the target vertically only; x and z stay fixed so the view never scrolls
        // sideways.
        trans.position=new Vector3(trans.position.x,target.position.y,trans.position.z);
    }
}
