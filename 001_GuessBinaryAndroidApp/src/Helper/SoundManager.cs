/*
 * Owns the music player and a pool of short sound effects behind one lazily created instance,
 * which also serves as the shared cross-platform audio manager. The music and sound on/off flags
 * live in shared preferences and are read on every access. The audio button cycles these flags
 * through three states. Resources are built in OnResume and released in OnPause unless KeepPlaying
 * is set; that flag suppresses one release and one rebuild, then resets itself.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using GuessBinaryAndroidApp.Activities;
using GuessBinaryPCL.Helper;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryPCL.Model;


namespace GuessBinaryAndroidApp.Helper
{
    public class SoundManager : IAudioManager
    {
        private static SoundManager Instance;

        /// <summary>
        /// Set by initSoundManager(Context). Creating sounds and music and loading drawables all
        /// need it, so it must be set before the instance initSoundManager() or InitAudioImage
        /// runs.
        /// </summary>
        public static Context context;

        private SoundPool soundPool;
        private BcMusic bcMusic;
        private Dictionary<BcSound.Sounds, BcSound> sounds = new Dictionary<BcSound.Sounds, BcSound>();

        /// <summary>
        /// Writing this starts or stops music at once. PlayMusic reads the flag after SetBool, so
        /// it sees the new value.
        /// </summary>
        private bool musicActive
        {
            get { return PreferenceHelper.Prefs.GetBool("music", true); }
            set
            {
                PreferenceHelper.Prefs.SetBool("music", value);
                if (value)
                {
                    this.PlayMusic();
                }
                else
                {
                    this.StopMusic();
                }
            }
        }

        /// <summary>
        /// Defaults to true when the key has never been stored, like the music flag.
        /// </summary>
        private bool soundActive
        {
            get { return PreferenceHelper.Prefs.GetBool("sound", true); }
            set { PreferenceHelper.Prefs.SetBool("sound", value); }
        }

        public bool KeepPlaying { get; set; }

        public static void initSoundManager(Context newContext)
        {
            context = newContext;
        }

        public static SoundManager GetInstance()
        {
            if (Instance == null)
            {
                Instance = new SoundManager();
            }
            return Instance;
        }

        public SoundManager()
        { 
        }

        /// <summary>
        /// Rebuilds both the music player and the sound pool, releasing any old ones first;
        /// OnResume calls it.
        /// </summary>
        public void initSoundManager()
        {
            this.initMusic();
            this.initSound();
        }

        private void initSound()
        {
            this.sounds.Clear();

            if (this.soundPool != null)
            {
                this.soundPool.Release();
            }

            // Allows at most 10 sounds at once, on the music stream, with source quality 0.
            this.soundPool = new SoundPool(10, Stream.Music, 0);

            // One BcSound per enum value. The Clear above prevents a duplicate-key
            // ArgumentException when this runs again.
            foreach (BcSound.Sounds sound in Enum.GetValues(typeof(BcSound.Sounds)))
            {
                this.sounds.Add(sound, new BcSound(context, this.soundPool, sound));
            }
        }

        private void initMusic()
        {
            if (this.bcMusic != null)
            {
                this.bcMusic.release();
            }

            this.bcMusic = new BcMusic(context);

            if (this.musicActive)
            {
                this.bcMusic.playMusic();
            }
        }

        /// <summary>
        /// Cycles the flags: music and sound on, then both off, then sound only, then both on
        /// again. The image transition is chosen from the state before the changes below.
        /// </summary>
        public void OnAudioButtonClicked(object sender, EventArgs args)
        {
            GetInstance().PlaySecondClick();
            this.InitAudioImage((ImageView)sender, true);

            if (this.musicActive)
            {
                this.musicActive = false;
                this.soundActive = false;
            }
            else if (this.soundActive)
            {
                this.musicActive = true;
                this.soundActive = true;
            }
            else
            {
                this.musicActive = false;
                this.soundActive = true;
            }
        }

        /// <summary>
        /// Three states map to image pairs: music on, sound only, and both off.
        /// </summary>
        public void InitAudioImage(ImageView imageView, bool animate)
        {
            Drawable showImage, hideImage;
            if (this.musicActive)
            {
                showImage = context.Resources.GetDrawable(Resource.Drawable.headline_active);
                hideImage = context.Resources.GetDrawable(Resource.Drawable.headline);
            }
            else if (this.soundActive)
            {
                showImage = context.Resources.GetDrawable(Resource.Drawable.headline_inactive);
                hideImage = context.Resources.GetDrawable(Resource.Drawable.headline_active);
            }
            else
            {
                showImage = context.Resources.GetDrawable(Resource.Drawable.headline);
                hideImage = context.Resources.GetDrawable(Resource.Drawable.headline_inactive);
            }

            if (animate)
            {
                AnimationHelper.animateImageTransition(showImage, hideImage, imageView, 300);
            }
            else
            {
                // Both layers hold the same image, so the view gets the same drawable type as the
                // animated path and shows the state image straight away.
                Drawable[] array = { showImage, showImage };
                TransitionDrawable transitionDrawable = new TransitionDrawable(array);
                imageView.SetImageDrawable(transitionDrawable);
            }
        }

        public void PlayMusic()
        {
            // bcMusic is null after OnPause, so this call does nothing until OnResume rebuilds the
            // player.
            if (this.musicActive && this.bcMusic != null)
            {
                this.bcMusic.playMusic();
            }
        }

        public void StopMusic()
        {
            if (this.bcMusic != null)
            {
                this.bcMusic.stopMusic();
            }
        }

        public void PlayMainClick()
        {
            this.playSound(BcSound.Sounds.CLICK_MAIN);
        }

        public void PlaySecondClick()
        {
            this.playSound(BcSound.Sounds.CLICK_SECOND);
        }

        public void PlayCorrectGuess()
        {
            this.playSound(BcSound.Sounds.CORRECT_GUESS);
        }

        public void PlayWrongGuess()
        {
            this.playSound(BcSound.Sounds.WRONG_GUESS);
        }

        public void PlayAchievementUnlocked()
        {
            this.playSound(BcSound.Sounds.ACHIEVEMENT);
        }

        private void playSound(BcSound.Sounds sound)
        {
            //Check if sound exists
            if (this.sounds.ContainsKey(sound) && this.soundActive)
            {
                this.sounds[sound].play(1f);
            }
        }

        /// <summary>
        /// Pairs with OnPause. When KeepPlaying is set, this resume skips the rebuild and clears
        /// the flag.
        /// </summary>
        public void OnResume()
        {
            if (!this.KeepPlaying)
            {
                this.initSoundManager();
            }
            else 
            { 
                this.KeepPlaying = false;
            }
        }

        public void OnPause()
        {
            if (!this.KeepPlaying)
            {
                if (this.bcMusic != null)
                {
                    this.bcMusic.release();
                }
                // Clearing the fields makes PlayMusic, StopMusic and the next initMusic skip the
                // released objects.
                this.bcMusic = null;

                if (this.soundPool != null)
                {
                    this.soundPool.Release();
                }
                this.soundPool = null;
            }
        }
    }
}
