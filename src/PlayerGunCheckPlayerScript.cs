/*
 * On enable, destroys every gun in GunsUsed except the one at index GameConstants.getGunAssault().
 */
using UnityEngine;

public class PlayerGunCheckPlayerScript : MonoBehaviour {

    public Transform[] GunsUsed;
    public Transform playerGunSpawn;

    void OnEnable () {

        for (int i = 0; i < GunsUsed.Length; i++)
        {
            if (GameConstants.getGunAssault() != i)
            {
                Destroy(GunsUsed[i].gameObject);
            }
        }
    }
}
