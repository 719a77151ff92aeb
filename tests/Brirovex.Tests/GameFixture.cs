using System;
using System.IO;
using Brirovex;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game and the engine stand-in keep static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brirovex.Tests
{
    /// <summary>A fresh engine, data folder and game state for each test.</summary>
    public abstract class GameFixture : IDisposable
    {
        protected readonly string DataPath;

        protected GameFixture()
        {
            // A GUID ("N" gives it without hyphens) makes the folder unique to each test, so saved
            // data never carries from one test to the next.
            DataPath = Path.Combine(Path.GetTempPath(), "brirovex-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
            NewEngine();
        }

        /// <summary>A new engine and cleared game state on the same data folder: the game starts anew.</summary>
        protected static void NewEngine()
        {
            EngineLoop.Reset();
            // Every public field of GameValues goes back to its type's default (0, false or null);
            // properties and non-public fields keep their values.
            foreach (var field in typeof(GameValues).GetFields()) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            // Added after Reset has cleared the handlers, so each new engine builds the audio
            // controller when "MasterAudio" loads.
            SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "MasterAudio") BuildAudioController(); };
        }

        /// <summary>The "MasterAudio" scene's AudioController, as the example builds it.</summary>
        protected static AudioController BuildAudioController()
        {
            LoadingScreenHost.BuildAudioController();
            return GameValues.AudioControllerRef;
        }

        protected static GameObject Ui(string name, Transform parent, params Type[] components)
        {
            var go = new GameObject(name, components);
            if (parent != null) go.transform.SetParent(parent, false);
            return go;
        }

        public void Dispose()
        {
            // A script exception fails the test even when all of its asserts passed.
            Assert.Empty(EngineLoop.Exceptions);
            EngineLoop.Reset();
            // IOException also covers DirectoryNotFoundException, so a folder that was never
            // created does not fail the test.
            try { Directory.Delete(DataPath, true); } catch (IOException) { }
        }
    }
}
