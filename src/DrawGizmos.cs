using UnityEngine;

public class DrawGizmos : MonoBehaviour {

  void Start () {}
	
	void Update () {}

  /// <summary>
  /// This gets called by unity editor whenever the scene is being rendered.
  /// </summary>
  void OnDrawGizmos()
  {
    // Drawn in the editor only, as a solid sphere of radius one unit.
    Gizmos.color = Color.red;
    Gizmos.DrawSphere(transform.position,1.0f);
  }
}
