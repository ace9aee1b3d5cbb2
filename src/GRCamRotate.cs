using UnityEngine;

public class GRCamRotate : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Turns 0.3° about Y per frame, so the speed follows the frame rate: 18°/s at 60 fps.
        // timeScale has no effect on it.
        this.transform.Rotate(new Vector3(0,0.3f,0));
    }
}
