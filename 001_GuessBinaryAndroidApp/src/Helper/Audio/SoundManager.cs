/*
 * Plays the game's background music and short sound effects on Android. Two stored preferences
 * decide which of three audio states is active. One shared instance is reached through
 * GetInstance. The static Context must be set with InitSoundManager(Context) before
 * InitSoundManager() builds the music player and a sound pool with one loaded effect per sound
 * enum value. OnPause frees the player and pool, and OnResume rebuilds them, unless KeepPlaying is
 * set; then one pause/resume pair is skipped and the flag is cleared on resume.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Widget;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Helper.Audio
{
    public class SoundManager : IAudioManager
    {
        private static SoundManager _instance;
        /// <summary>
        /// Static and shared by every instance; InitMusic and InitSound pass it on, so it must be
        /// assigned first.
        /// </summary>
        public static Context Context;

        private SoundPool _soundPool;

        private BcMusic _bcMusic;

        /// <summary>
        /// When true, the next OnPause keeps audio alive and the next OnResume only resets this
        /// flag instead of reinitialising.
        /// </summary>
        public bool KeepPlaying { get; set; } = false;

        /// <summary>
        /// Defaults to true when the preference was never stored. Setting it also starts or stops
        /// the music straight away.
        /// </summary>
        private bool MusicActive
        {
            get => PreferenceHelper.Prefs.GetBool("music", true);
            set
            {
                PreferenceHelper.Prefs.SetBool("music", value);
                if (value)
                    PlayMusic();
                else
                    StopMusic();
            }
        }

        private bool SoundActive
        {
            get => PreferenceHelper.Prefs.GetBool("sound", true);
            set => PreferenceHelper.Prefs.SetBool("sound", value);
        }

        public static void InitSoundManager(Context newContext)
        {
            Context = newContext;
        }

        /// <summary>
        /// Created lazily on the first call; later calls return the same object.
        /// </summary>
        public static SoundManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SoundManager();
            }

            return _instance;
        }

        private readonly Dictionary<BcSound.Sounds, BcSound> _sounds = new Dictionary<BcSound.Sounds, BcSound>();

        public SoundManager()
        {
            
        }

        public void InitSoundManager()
        {
            InitMusic();
            InitSound();
        }

        private void InitSound()
        {
            // Clears the old entries and releases the old pool first, so no entry keeps pointing
            // at a released pool after a re-init.
            _sounds.Clear();
            _soundPool?.Release();

            // Lollipop and later use the builder; older versions fall back to the constructor.
            // Both allow up to 10 streams at once.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                using (SoundPool.Builder soundPoolBuilder = new SoundPool.Builder())
                {
                    _soundPool = soundPoolBuilder.SetMaxStreams(10).Build();

                }
            }
            else
            {
                _soundPool = new SoundPool(10, Stream.Music, 0);
            }

            foreach (BcSound.Sounds s in Enum.GetValues(typeof(BcSound.Sounds)))
            {
                _sounds.Add(s, new BcSound(Context, _soundPool, s));
            }
        }

        private void InitMusic()
        {
            // Releases any previous player before replacing it, so a repeated resume does not
            // leave two players.
            _bcMusic?.release();
            _bcMusic = new BcMusic(Context);
            if (MusicActive)
                _bcMusic.playMusic();
        }

        /// <summary>
        /// The click sound and the icon both use the state from before the toggle. The cycle runs
        /// music (with sound), then mute, then sound only, then back to music with sound.
        /// </summary>
        public void OnAudioButtonClicked(object sender, EventArgs args)
        {
            GetInstance().PlaySecondClick();
            InitAudioImage((ImageView)sender, true);

            if (MusicActive)
            {
                MusicActive = false;
                SoundActive = false;
            }
            else
            {
                if (SoundActive)
                {
                    MusicActive = true;
                    SoundActive = true;
                }
                else
                {
                    MusicActive = false;
                    SoundActive = true;
                }
            }
        }

        public void InitAudioImage(ImageView imageView, bool animate)
        {
            // Holds the icon of the state the next click moves to; newImage is the icon for the
            // current state.
            Drawable otherImage;
            Drawable newImage;
            if (MusicActive)
            {
                newImage = CompatHelper.GetDrawable(imageView.Context, Resource.Drawable.icon_audio_music);
                otherImage = CompatHelper.GetDrawable(imageView.Context, Resource.Drawable.icon_audio_mute);
            }
            else
            {
                if (SoundActive)
                {
                    newImage = CompatHelper.GetDrawable(imageView.Context, Resource.Drawable.icon_audio_sound);
                    otherImage = CompatHelper.GetDrawable(imageView.Context, Resource.Drawable.icon_audio_music);
                }
                else
                {
                    newImage = CompatHelper.GetDrawable(imageView.Context, Resource.Drawable.icon_audio_mute);
                    otherImage = CompatHelper.GetDrawable(imageView.Context, Resource.Drawable.icon_audio_sound);
                }
            }

            if (animate)
            {
                Activities.Helper.AnimationHelper.animateImageTransition(newImage,
                    otherImage, imageView, 300);
            }
            else
            {
                // Both layers hold the same drawable, so the view shows the current icon whichever
                // layer is visible.
                Drawable[] layers = new[] {newImage, newImage};

                TransitionDrawable transitionDrawable = new TransitionDrawable(layers);
                imageView.SetImageDrawable(transitionDrawable);
            }
        }

        public void PlayMusic()
        {
            // The player is null between OnPause and the next init, and this call then does
            // nothing.
            if (MusicActive && _bcMusic != null)
                _bcMusic.playMusic();
        }

        public void StopMusic()
        {
            _bcMusic?.stopMusic();
        }

        public void PlayMainClick()
        {
            PlaySound(BcSound.Sounds.CLICK_MAIN);
        }

        public void PlaySecondClick()
        {
            PlaySound(BcSound.Sounds.CLICK_SECOND);
        }

        public void PlayCorrectGuess()
        {
            PlaySound(BcSound.Sounds.CORRECT_GUESS);
        }

        public void PlayWrongGuess()
        {
            PlaySound(BcSound.Sounds.WRONG_GUESS);
        }

        public void PlayAchievementUnlocked()
        {
            PlaySound(BcSound.Sounds.ACHIEVEMENT);
        }

        private void PlaySound(BcSound.Sounds sound)
        {
            // ContainsKey skips the sound when InitSound has not run yet.
            if (_sounds.ContainsKey(sound) && SoundActive)
            {
                _sounds[sound].play(1);
            }
        }

        public void OnResume()
        {
            if (!KeepPlaying)
                InitSoundManager();
            else
                KeepPlaying = false;
        }

        public void OnPause()
        {
            if (!KeepPlaying)
            {
                // Release then null, so PlayMusic, StopMusic and the next init see that nothing is
                // loaded.
                _bcMusic?.release();
                _bcMusic = null;

                _soundPool?.Release();
                _soundPool = null;
            }
        }
    }
}
