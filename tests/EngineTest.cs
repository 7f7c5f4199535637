using UnityEngine;
using Xunit;

// The engine's state is static: tests never run in parallel, and each starts from a clean engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest() => Host.Reset();

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>The object tagged "music", as each scene holds it.</summary>
    protected static BackgroundMusicService Music()
    {
        var music = Add<BackgroundMusicService>("Music");
        music.gameObject.tag = "music";
        music.music = music.gameObject.AddComponent<AudioSource>();
        music.buttonSound = music.gameObject.AddComponent<AudioSource>();
        music.wheelTickSound = music.gameObject.AddComponent<AudioSource>();
        return music;
    }
}
