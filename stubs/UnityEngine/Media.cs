// Stand-in for the Unity engine's video player and WWW. The video has no picture: Prepare raises prepareCompleted,
// Play counts frames and raises loopPointReached at the end. WWW makes a real HTTP GET; offline it reports an error.
// A coroutine that yields a WWW resumes once the answer (or the error) is in.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        private bool playing;
        public bool isPlaying => playing;
        public long frame { get; set; } = -1;
        /// <summary>Length of the clip in frames (a host sets it; default one second at 60 fps).</summary>
        public ulong frameCount { get; set; } = 60;

        public void Prepare()
        {
            EngineLoop.NextFrame(() => prepareCompleted?.Invoke(this));
        }
        public void Play()
        {
            if (playing) return;
            playing = true;
            if (frame < 0) frame = 0;
            gameObject.AddComponent<VideoClock>().player = this;
        }
        public void Pause() => Halt();
        public void Stop() { Halt(); frame = -1; }
        private void Halt()
        {
            playing = false;
            foreach (VideoClock c in gameObject.GetComponents<VideoClock>()) Destroy(c);
        }

        /// <summary>
        /// The clip advances one video frame per engine frame, whatever its frame rate, unlike
        /// Unity, where playback follows time.
        /// </summary>
        internal void Tick()
        {
            if (!playing) return;
            frame++;
            if (frame < (long)frameCount) return;
            loopPointReached?.Invoke(this);
            Halt();
        }

        private sealed class VideoClock : MonoBehaviour
        {
            internal VideoPlayer player;
            private void Update() => player?.Tick();
        }
    }
}

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Task request;

        public WWW(string url)
        {
            request = Task.Run(async () =>
            {
                using HttpResponseMessage response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
            });
        }

        public bool isDone => request.IsCompleted;
        // A frame that waits on the request lasts until it answers (the loop's frames take no real time).
        public override bool keepWaiting => !((IAsyncResult)request).AsyncWaitHandle.WaitOne(client.Timeout);
        public string error => !isDone ? null : request.IsFaulted ? (request.Exception.InnerException ?? request.Exception).Message
            : request.IsCanceled ? "Request timed out" : null;
        // Releases the answered request's wait handle.
        public void Dispose() => request.Dispose();
    }
}
