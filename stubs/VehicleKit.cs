// Stand-in for two classes of a third-party vehicle kit that oyunkontrol calls: its camera and
// its car controller. The kit's camera motion and vehicle physics are not rebuilt; these hold the
// values the scripts set, and the host reads them.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
    public Rigidbody playerRigid;
    public float distance;
    public float height;
}

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool mobileController;
}
