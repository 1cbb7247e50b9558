/*
 * Picks a night or normal cockpit texture from Resources according to whether the active weather
 * set has lights on. It then runs AnTexture's setup and switches this component off.
 */
using UnityEngine;

public class GUICockpit : AnTexture
{
    public string NightResourceTexture;
    public string NormalResourceTexture;
    public override void Start()
    {
        if (WeatherSet.ActiveWeatherSet != null && WeatherSet.ActiveWeatherSet.Lights)
        {
            GetComponent<GUITexture>().texture = Resources.Load(NightResourceTexture) as Texture;
        }
        else
        {
            GetComponent<GUITexture>().texture = Resources.Load(NormalResourceTexture) as Texture;
        }
        base.Start();
       this.enabled = false;
    }
    void Enable()
    {
        // Calling Enable re-picks the texture for the current weather.
        Start();
    }
}
