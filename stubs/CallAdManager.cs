// Stand-in for the VAST video ad's manager: the call prints one line that names it.
using UnityEngine;

public class CallAdManager : MonoBehaviour {
	public void call_Vast3D () {
		print ("Ad: call_Vast3D()");
	}
}
