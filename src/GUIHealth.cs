using UnityEngine;

public class GUIHealth : MonoBehaviour {
    public Texture Broken1;
    public Texture Broken2;


    public void UpdateHealth() {
        // Both values are cast to float so the ratio keeps its fraction; for example, 45 of 100
        // gives 0.45, which selects Broken1.
        float healthFraction = ((float)Level.ActiveLevel.ActiveAircraft.Health / (float)Level.ActiveLevel.ActiveAircraft.InitialHealth);
        // At 60% or more, the damage overlay is hidden.
        if (healthFraction >= 0.6f) {
            GetComponent<GUITexture>().enabled = false;
        }
        else if (healthFraction >= 0.2f && healthFraction < 0.6f) {
            GetComponent<GUITexture>().texture = Broken1;
            GetComponent<GUITexture>().enabled = true;
        }
        else {
            // Below 20%, including zero health, Broken2 is shown.
            GetComponent<GUITexture>().texture = Broken2;
            GetComponent<GUITexture>().enabled = true;
        }


    }
}
