using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as on a new device, with scenes built by the example's builder, and reads what
/// the stand-ins print.
/// </summary>
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(output);
        Engine.EndScene();
        Engine.BuildScene = Scenes.Build;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        PlayerPrefs.saved.Clear();
        Type[] shared = { typeof(AppController), typeof(admob.Admob), typeof(UnityEngine.Advertisements.Advertisement),
            typeof(Heyzap.HeyzapAds), typeof(Heyzap.HZInterstitialAd), typeof(StartApp.StartAppWrapper) };
        foreach (FieldInfo field in shared.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !f.IsLiteral && !f.IsInitOnly))
            field.SetValue(null, field.FieldType == typeof(bool) ? (object)false : 0);
    }

    /// <summary>Runs frames of 0.25 s, as the example does.</summary>
    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.25f) Engine.Frame(0.25f);
    }

    /// <summary>Loads the level scene and runs its first frame.</summary>
    protected static LEvelController Level()
    {
        Application.LoadLevel(2);
        Run(0.25f);
        return Scenes.Find("level").GetComponent<LEvelController>();
    }

    protected int Printed(string line)
    {
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }
}
