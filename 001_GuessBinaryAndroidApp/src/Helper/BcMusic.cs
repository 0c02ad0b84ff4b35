/*
 * Plays background music by picking one of five raw tracks at random and picking again each time a
 * track ends. Music keeps running until stopMusic or release frees the player.
 */
using System;
using Android.Media;
using Android.Content;

namespace GuessBinaryAndroidApp.Helper
{
    public class BcMusic
    {
        private int[] musicIds;
        Android.Media.MediaPlayer mediaPlayer;
        Context context;
        private const int NUMBER_OF_SONGS = 5;

        public BcMusic(Context context)
        {
            this.context = context;
            this.musicIds = new int [NUMBER_OF_SONGS];
            musicIds[0] = Resource.Raw.bc_one;
            musicIds[1] = Resource.Raw.bc_three_old;
            musicIds[2] = Resource.Raw.bc_four_old;
            musicIds[3] = Resource.Raw.bc_five;
            musicIds[4] = Resource.Raw.bc_fourteen;
        }

        public void playMusic()
        {
            // A call while music is playing is ignored; a finished or stopped player is released
            // before a new one is created.
            if (mediaPlayer != null)
            {
                if (mediaPlayer.IsPlaying)
                {
                    return;
                }
                mediaPlayer.Release();
                mediaPlayer = null;
            }
            mediaPlayer = MediaPlayer.Create(context, getRandomMusicId());
            if (mediaPlayer != null)
            {
                const int MIN_VOLUME = 70;
                const int MAX_VOLUME = 100;
                // Volume is 1 - log(30)/log(100). The ratio is about 0.739, so both channels play
                // at about 0.26.
                float log1 = (float)(Math.Log(MAX_VOLUME - MIN_VOLUME) / Math.Log(MAX_VOLUME));
                mediaPlayer.SetVolume(1 - log1, 1 - log1);
                mediaPlayer.Completion += delegate
                {
                    // On completion IsPlaying is false, so playMusic releases this player and
                    // starts a new random track.
                    playMusic();
                };
                mediaPlayer.Start();
            }
        }

        public void stopMusic()
        {
            release();
        }

        private int getRandomMusicId()
        {
            Random r = new Random();
            // The upper bound of Next is exclusive, so the index runs from 0 to 4 and covers all
            // five entries.
            return musicIds[r.Next(0, BcMusic.NUMBER_OF_SONGS)];
        }

        public void release()
        {
            if (mediaPlayer != null)
            {
                mediaPlayer.Release();
                mediaPlayer = null;
            }
        }
    }
}
