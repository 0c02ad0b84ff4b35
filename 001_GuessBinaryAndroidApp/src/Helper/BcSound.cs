/*
 * Wraps one sound effect in a shared SoundPool. The constructor maps the Sounds value to its raw
 * resource and queues it for loading, and a LoadComplete handler marks it ready once the pool
 * reports that sample. Until then play and stop do nothing. Several instances can share one pool
 * because each handler reacts only to its own sample ID.
 */
using System;
using System.Collections.Generic;
using Android.Media;
using Android.Content;

namespace GuessBinaryAndroidApp.Helper
{
    public class BcSound
    {
        public enum Sounds
        {
            CORRECT_GUESS, WRONG_GUESS, CLICK_MAIN, CLICK_SECOND, ACHIEVEMENT
        };

        Context context;
        SoundPool soundPool;
        /**
         * Sound = identifier in soundpool
         * Loaded = finished loading sound
         * SoundPoolID to play in soundpool
         * Resource raw ID
         * */
        private Sounds Sound { get; set; }
        private bool Loaded { get; set; }
        private int SoundPoolID { get; set; }
        private Dictionary<BcSound.Sounds, int> soundResource;
        private int ResourceID { get; set; }

        public BcSound(Context context, SoundPool soundPool, Sounds sound)
        {
            soundResource = new Dictionary<BcSound.Sounds, int>();
            soundResource.Add(BcSound.Sounds.CORRECT_GUESS, Resource.Raw.correct_guess);
            soundResource.Add(BcSound.Sounds.WRONG_GUESS, Resource.Raw.wrong_guess);
            soundResource.Add(BcSound.Sounds.CLICK_MAIN, Resource.Raw.click_main);
            soundResource.Add(BcSound.Sounds.CLICK_SECOND, Resource.Raw.click_second);
            soundResource.Add(BcSound.Sounds.ACHIEVEMENT, Resource.Raw.achievement);
            this.context = context;
            this.soundPool = soundPool;
            Loaded = false;
            Sound = sound;
            // Every Sounds value has an entry above, so this lookup finds a resource for each of
            // the five.
            ResourceID = soundResource[this.Sound];
            loadIntoSoundpool();
        }

        private void loadIntoSoundpool()
        {
            this.SoundPoolID = soundPool.Load(context, ResourceID, (int)Sound);
            soundPool.LoadComplete += loadCompleted;
        }

        private void loadCompleted(object sender, SoundPool.LoadCompleteEventArgs args)
        {
            // Every instance on the same pool receives every LoadComplete event, so the sample ID
            // check keeps one sound's completion from marking another as ready.
            if (args.SampleId.Equals(SoundPoolID))
            {
                this.Loaded = true;
            }
        }

        public void play(float volume = 1.0f)
        {
            if (Loaded)
            {
                // The enum's numeric value is used as the stream priority, where higher wins, so
                // ACHIEVEMENT (4) outranks CORRECT_GUESS (0). Loop 0 plays the sound once and rate
                // 1 is normal speed.
                soundPool.Play(SoundPoolID, volume, volume, (int)Sound, 0, 1);
            }
        }

        public void stop()
        {
            if (Loaded)
            {
                soundPool.Stop(SoundPoolID);
            }
        }
    }
}
