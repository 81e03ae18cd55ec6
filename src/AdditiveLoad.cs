using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdditiveLoad : MonoBehaviour {
    // Target will be a player or a target we want to check against loading/unloading the level
    public GameObject Target;
    public string OpenScene;
    private bool loaded = false;

    List<string> scenesToUnload = new List<string>();

    // Start is called before the first frame update
    void Start() {
        loaded = false;
    }

    // Update is called once per frame
    void Update() {
        if (scenesToUnload.Count > 0) {
            foreach (string scene in scenesToUnload) {
                SceneManager.UnloadScene(scene);
            }
            // Cleared after the loop, since removing inside the foreach would throw.
            scenesToUnload.Clear();
        }
    }
    private void OnTriggerEnter(Collider col) {
        if(col.gameObject.tag == "Target") {
            // Stops another additive copy while the scene is still loaded.
            if(!loaded) {
                loaded = true;
                SceneManager.LoadSceneAsync(OpenScene, LoadSceneMode.Additive);
            }
        }
    }

    private void OnTriggerExit(Collider col) {
        // Airport is never queued and loaded stays true, so re-entering never loads a second copy.
        if(col.gameObject.tag == "Target" && OpenScene != "Airport") {
            loaded = false;
            scenesToUnload.Add(OpenScene);
        }
    }
}
