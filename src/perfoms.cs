using UnityEngine;

public class perfoms : MonoBehaviour {

    void Start()
    {
        // Maps other than 1 to 4 keep the scene's own clip and fog settings.
        // Fog ends at or inside the far clip on every map.
        if (GameInit.MAP == 3)
        {
            GameObject.Find("Main Camera").camera.farClipPlane = 70;
            RenderSettings.fogEndDistance = 60f;
        }else

        if (GameInit.MAP == 1)
        {
            GameObject.Find("Main Camera").camera.farClipPlane = 30;
            RenderSettings.fogEndDistance = 30f;
        }else

            if (GameInit.MAP == 2)
            {
                GameObject.Find("Main Camera").camera.farClipPlane = 400;
                RenderSettings.fogEndDistance = 220;
            }else

                if (GameInit.MAP == 4)
                {
                    GameObject.Find("Main Camera").camera.farClipPlane = 150;
                    RenderSettings.fogEndDistance = 100;
                }
    }

    void Update()
    {
    }
}
