using UnityEngine;

public class perfoms : MonoBehaviour {

    void Start()
    {
        // Maps other than 1 to 4 keep the scene's own clip and fog settings.
        int i = GameInit.MAP;

        // Fog ends at or inside the far clip on every map.
        if (i==3)
        {
            GameObject.Find("Main Camera").camera.farClipPlane = 70;
            RenderSettings.fogEndDistance = 60f;
        }else

        if (i==1)
        {
            GameObject.Find("Main Camera").camera.farClipPlane = 30;
            RenderSettings.fogEndDistance = 30f;
        }else

            if (i == 2)
            {
                GameObject.Find("Main Camera").camera.farClipPlane = 400;
                RenderSettings.fogEndDistance = 220;
            }else

                if (i == 4)
                {
                    GameObject.Find("Main Camera").camera.farClipPlane = 150;
                    RenderSettings.fogEndDistance = 100;
                }
    }

    void Update()
    {
    }
}
