/*
 * Contract that initializes and exposes an Android MediaSession, disposable.
 */
using System;
using Android.Media.Session;

namespace SylaTor.MediaSessionStingray
{
    public interface IMediaSessionManager : IDisposable
    {
        MediaSession GetMediaSession();
        void Init();
    }
}
