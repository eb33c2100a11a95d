/*
 * Plain value holder whose RPM, KMH and Gear fields RCCUIDashboardDisplay prints.
 */
using UnityEngine;

public class RCCDashboardInputs : MonoBehaviour {

	public float RPM;
	public float KMH;
	public float Gear;

}
